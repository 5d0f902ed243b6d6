/*
 * Shorthand factories that fix the error type to IDomainErr when building Ok or Err FSharpResults,
 * plus a helper that awaits a plain task and then reports a supplied value as Ok.
 */
using System.Threading.Tasks;
using Itminus.FSharpExtensions;
using Microsoft.FSharp.Core;

namespace FenbeRen.Zero.Core
{
    public static class IDomainFShaprExtensions
    {
        public static FSharpResult<TData, IDomainErr> ZErr<TData>(this IDomainErr err) => FSharpResultFactory.ToErrResult<TData, IDomainErr>(err);
        public static FSharpResult<TData, IDomainErr> ZOk<TData>(this TData data) => FSharpResultFactory.ToOkResult<TData, IDomainErr>(data);
        public static async Task<FSharpResult<TOk, IDomainErr>> ZOkWith<TOk>(this Task task, TOk ok)
        {
            await task;
            return FSharpResultFactory.ToOkResult<TOk, IDomainErr>(ok);
        }
    }
}
