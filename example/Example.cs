/*
 * Runs as a file-based program against the library project; lower Priority runs first, so
 * MigrateHook (0) prints before SeedHook (1) even though SeedHook is registered first.
 */
#:project ../src/FenbeRen.Zero.csproj
// A caller's part: registers two pre-run hooks, runs them, then checks a found and a missing user.
using FenbeRen.Zero.Core;
using Microsoft.Extensions.DependencyInjection;

var services = new ServiceCollection().AddHostPreRun<SeedHook>().AddHostPreRun<MigrateHook>();
await services.BuildServiceProvider().DoHostPreRunHooksAsync();

var users = new Dictionary<int, string> { [1] = "alice" };
Console.WriteLine(users.GetValueOrDefault(1).ZCheckNotNull("user.not_found", "No such user").ToResp());
// Key 2 is absent, so GetValueOrDefault yields null and the result is an error carrying
// "user.not_found" and "No such user"; key 1 above yields "alice" and a successful response.
Console.WriteLine(users.GetValueOrDefault(2).ZCheckNotNull("user.not_found", "No such user").ToResp());

public class MigrateHook : IHostPreRun
{
    public int Priority => 0;

    public Task DoAsync(IServiceProvider sp)
    {
        Console.WriteLine("pre-run: migrate (priority 0)");
        return Task.CompletedTask;
    }
}

public class SeedHook : IHostPreRun
{
    public int Priority => 1;

    public Task DoAsync(IServiceProvider sp)
    {
        Console.WriteLine("pre-run: seed (priority 1)");
        return Task.CompletedTask;
    }
}
