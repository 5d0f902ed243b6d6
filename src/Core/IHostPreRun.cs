/*
 * Startup hooks: each IHostPreRun is registered as a singleton, and DoHostPreRunHooksAsync
 * resolves all of them and awaits each in ascending Priority order.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;

namespace FenbeRen.Zero.Core
{
    public interface IHostPreRun
    {
        int Priority { get; }

        Task DoAsync(IServiceProvider sp);
    }

    public static class HosPreRunExtensions
    {
        public static IServiceCollection AddHostPreRun<THostPreRun>(this IServiceCollection services) where THostPreRun : class, IHostPreRun
        {
            services.AddSingleton<IHostPreRun, THostPreRun>();
            return services;
        }

        public static async Task DoHostPreRunHooksAsync(this IServiceProvider serviceprovider)
        {
            var hostPreRuns = serviceprovider.GetRequiredService<System.Collections.Generic.IEnumerable<IHostPreRun>>()
                .OrderBy(h => h.Priority);
            foreach (var h in hostPreRuns)
            {
                // Hooks run one at a time, and an exception thrown by one stops the hooks after
                // it.
                await h.DoAsync(serviceprovider);
            }
        }
    }
}
