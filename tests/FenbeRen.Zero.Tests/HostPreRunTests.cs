/*
 * Checks the order in which registered pre-run hooks run and what a throwing hook does to the
 * hooks after it. Each hook appends its type name to a List<string> singleton, and each test
 * compares that log with the expected sequence.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FenbeRen.Zero.Core;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace FenbeRen.Zero.Tests
{
    public class HostPreRunTests
    {
        /// <summary>
        /// Subclasses set only Priority; the shared DoAsync writes the concrete type name, so the
        /// log shows which hooks ran.
        /// </summary>
        public abstract class RecordingHook : IHostPreRun
        {
            public abstract int Priority { get; }

            public virtual Task DoAsync(IServiceProvider sp)
            {
                // Needs the List<string> registered by NewServices; GetRequiredService throws
                // without it.
                sp.GetRequiredService<List<string>>().Add(GetType().Name);
                return Task.CompletedTask;
            }
        }

        public class Late : RecordingHook
        {
            public override int Priority => 2;
        }

        public class EarlyB : RecordingHook
        {
            public override int Priority => 1;
        }

        public class EarlyA : RecordingHook
        {
            public override int Priority => 1;
        }

        public class Failing : RecordingHook
        {
            public override int Priority => 1;

            public override Task DoAsync(IServiceProvider sp) => throw new InvalidOperationException("hook failed");
        }

        /// <summary>
        /// The same list instance is registered and returned, so the test reads exactly what the
        /// hooks wrote.
        /// </summary>
        private static (IServiceCollection, List<string>) NewServices()
        {
            var log = new List<string>();
            return (new ServiceCollection().AddSingleton(log), log);
        }

        [Fact]
        public async Task Hooks_RunByPriority_ThenRegistrationOrder()
        {
            var (services, log) = NewServices();
            services.AddHostPreRun<Late>().AddHostPreRun<EarlyB>().AddHostPreRun<EarlyA>();
            await services.BuildServiceProvider().DoHostPreRunHooksAsync();
            // EarlyB and EarlyA share priority 1 and keep their registration order, and Late
            // (priority 2) runs last, so the order is ascending priority with ties kept in place.
            Assert.Equal(new[] { "EarlyB", "EarlyA", "Late" }, log);
        }

        [Fact]
        public async Task ThrowingHook_StopsTheRest()
        {
            var (services, log) = NewServices();
            services.AddHostPreRun<Late>().AddHostPreRun<EarlyA>().AddHostPreRun<Failing>();
            var ex = await Assert.ThrowsAsync<InvalidOperationException>(() => services.BuildServiceProvider().DoHostPreRunHooksAsync());
            Assert.Equal("hook failed", ex.Message);
            // Failing also has priority 1 but is registered after EarlyA, so EarlyA logs first,
            // then Failing throws and Late never runs; the exception reaches the caller unchanged.
            Assert.Equal(new[] { "EarlyA" }, log);
        }
    }
}
