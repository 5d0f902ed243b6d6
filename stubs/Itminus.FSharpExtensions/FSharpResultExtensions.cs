// Stand-in for the Itminus.FSharpExtensions package, which no registry here serves:
// only the members that FenbeRen.Zero calls, written from those callers on FSharp.Core's FSharpResult.
using System;
using Microsoft.FSharp.Core;

namespace Itminus.FSharpExtensions
{
    public static class FSharpResultFactory
    {
        public static FSharpResult<TOk, TErr> ToOkResult<TOk, TErr>(TOk ok) => FSharpResult<TOk, TErr>.NewOk(ok);

        public static FSharpResult<TOk, TErr> ToErrResult<TOk, TErr>(TErr err) => FSharpResult<TOk, TErr>.NewError(err);
    }

    public static class Boolean_MustTrueExtensions
    {
        /// <summary>
        /// Ok when success is true, else Error with err.
        /// </summary>
        public static FSharpResult<ValueTuple, TErr> MustTrue<TErr>(this bool success, TErr err) =>
            success
            ? FSharpResult<ValueTuple, TErr>.NewOk(default)
            : FSharpResult<ValueTuple, TErr>.NewError(err);

        /// <summary>
        /// Calls mapErr only when success is false.
        /// </summary>
        public static FSharpResult<ValueTuple, TErr> MustTrue<TErr>(this bool success, Func<TErr> mapErr) =>
            success
            ? FSharpResult<ValueTuple, TErr>.NewOk(default)
            : FSharpResult<ValueTuple, TErr>.NewError(mapErr());
    }
}
