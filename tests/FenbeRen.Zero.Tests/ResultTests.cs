/*
 * Pins down the result helpers: wrapping values as Ok or Error, null checks, boolean guards, and
 * conversion to a response. Assert.Same checks show that an error object passes through untouched
 * rather than being copied.
 */
using System;
using System.Threading.Tasks;
using FenbeRen.Zero.Core;
using Xunit;

namespace FenbeRen.Zero.Tests
{
    public class ResultTests
    {
        /// <summary>
        /// One shared instance, so Assert.Same can check identity of the error that comes back.
        /// </summary>
        private static readonly IDomainErr Err = new DummyErr("e.code", "e.msg");

        [Fact]
        public void DummyErr_ComparesByValue_AndPrintsCodeAndMessage()
        {
            Assert.Equal(new DummyErr("c", "m"), new DummyErr("c", "m"));
            Assert.NotEqual(new DummyErr("c", "m"), new DummyErr("c", "other"));
            // ToString has the form Err(code, message).
            Assert.Equal("Err(c, m)", new DummyErr("c", "m").ToString());
        }

        [Fact]
        public async Task ZOkZErrZOkWith_WrapValues_AndZOkWithRethrowsFault()
        {
            Assert.Equal(3, 3.ZOk().ResultValue);
            Assert.Same(Err, Err.ZErr<int>().ErrorValue);
            Assert.Equal("done", (await Task.Delay(1).ZOkWith("done")).ResultValue);
            // ZOkWith awaits the task, so a faulted task rethrows its exception instead of
            // becoming an Error result.
            await Assert.ThrowsAsync<InvalidOperationException>(() => Task.FromException(new InvalidOperationException()).ZOkWith(1));
        }

        [Fact]
        public async Task ZCheckNotNull_GivesErrorOnNull_ElseOk()
        {
            // On null the error is a DummyErr built from the two arguments and equal by value; the
            // Task overload behaves the same after awaiting.
            Assert.Equal(new DummyErr("nf", "not found"), ((string)null).ZCheckNotNull("nf", "not found").ErrorValue);
            Assert.Equal("x", "x".ZCheckNotNull("nf", "not found").ResultValue);
            Assert.Equal(new DummyErr("nf", "not found"), (await Task.FromResult<string>(null).ZCheckNotNull("nf", "not found")).ErrorValue);
            Assert.Equal("x", (await Task.FromResult("x").ZCheckNotNull("nf", "not found")).ResultValue);
        }

        [Fact]
        public void MustTrueMustFalse_OkAndErrorTheRightWayRound()
        {
            Assert.True(true.ZMustTrue(Err).IsOk);
            Assert.Same(Err, false.ZMustTrue(Err).ErrorValue);
            // The lambda throws if invoked, proving the error factory is never called on the Ok
            // path.
            Assert.True(true.ZMustTrue(() => throw new InvalidOperationException("mapErr called on Ok")).IsOk);
            Assert.Same(Err, false.ZMustTrue(() => Err).ErrorValue);
            // ZMustFalse is the mirror image: false gives Ok, true gives the error.
            Assert.True(false.ZMustFalse(Err).IsOk);
            Assert.Same(Err, true.ZMustFalse(Err).ErrorValue);
            // The Func overload of MustFalse must likewise leave the factory uncalled when the
            // value is false.
            Assert.True(false.MustFalse(() => throw new InvalidOperationException("mapErr called on Ok")).IsOk);
            Assert.Same(Err, true.MustFalse(() => Err).ErrorValue);
        }

        [Fact]
        public void ToResp_GivesDataOnOk_AndErrorInfoOnError()
        {
            var ok = "data".ZOk().ToResp();
            Assert.True(ok.Success);
            Assert.Equal("data", ok.Data);
            // On Error, ToResp sets Success to false and copies the error's code and message into
            // Error.
            var failed = Err.ZErr<string>().ToResp();
            Assert.False(failed.Success);
            Assert.Equal("e.code", failed.Error.Code);
            Assert.Equal("e.msg", failed.Error.Message);
        }
    }
}
