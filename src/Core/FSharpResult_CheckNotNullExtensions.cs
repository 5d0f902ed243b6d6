/*
 * Turns a value, or the awaited result of a task, into an FSharpResult over IDomainErr: null
 * becomes an error holding a new DummyErr with the given code and message, and anything else
 * becomes Ok.
 */
using System.Threading.Tasks;
using Microsoft.FSharp.Core;

namespace FenbeRen.Zero.Core
{
    public static class FSharpResult_CheckNotNullExtensions
    {
        public static FSharpResult<TData, IDomainErr> ZCheckNotNull<TData>(this TData data, string errCode, string errMsg) =>
            data == null
            ? new DummyErr(errCode, errMsg).ZErr<TData>()
            : data.ZOk();

        public static async Task<FSharpResult<TData, IDomainErr>> ZCheckNotNull<TData>(this Task<TData> task, string errCode, string errMsg)
        {
            // The task is awaited before the null check, so a faulted task throws here instead of
            // producing an error result.
            var data = await task;
            return data == null
            ? new DummyErr(errCode, errMsg).ZErr<TData>()
            : data.ZOk();
        }

    }
}
