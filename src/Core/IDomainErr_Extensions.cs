/*
 * Converts a domain error into the shared ErrorInfo, and an FSharpResult into a Resp, where Ok
 * values become successful responses and errors become ErrorInfo.
 */
using FenbeRen.Zero.Shared;

namespace FenbeRen.Zero.Core
{
    public static class IDomainErr_Extensions
    {
        public static ErrorInfo ToErrorInfo(this IDomainErr err)
            => ErrorInfo.MakeNew(err.Code, err.Message);

        public static Resp<TData> ToResp<TData>(this Microsoft.FSharp.Core.FSharpResult<TData, IDomainErr> res) =>
            res.IsOk
            ? res.ResultValue.ToSuccessfulResp()
            : res.ErrorValue.ToErrorInfo();
        }
}
