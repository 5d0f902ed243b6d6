/*
 * Turns a boolean into a unit FSharpResult over IDomainErr by delegating to the library's
 * MustTrue; the MustFalse forms negate the flag first, so false succeeds and true yields the
 * error.
 */
using System;
using Microsoft.FSharp.Core;
using Itminus.FSharpExtensions;

namespace FenbeRen.Zero.Core
{
    public static class FSharpResult_MustTrueMustFalseExtensions
    {
        // MustTrue
        public static FSharpResult<ValueTuple, IDomainErr> ZMustTrue(this bool success, IDomainErr err) => success.MustTrue(err);
        public static FSharpResult<ValueTuple, IDomainErr> ZMustTrue(this bool success, Func<IDomainErr> mapErr) => success.MustTrue(mapErr);

        // MustFalse
        public static FSharpResult<ValueTuple, IDomainErr> ZMustFalse(this bool flag, IDomainErr err) => (!flag).MustTrue(err);
        public static FSharpResult<ValueTuple, IDomainErr> MustFalse(this bool flag, Func<IDomainErr> mapErr) => (!flag).MustTrue(mapErr);
    }
}
