/*
 * Runs an async function that produces an FSharpResult and returns a result of the same types.
 */
using System;
using System.Threading.Tasks;
using Microsoft.FSharp.Core;

namespace FenbeRen.Zero
{
    public interface ITransactionalExecutor
    {
        Task<FSharpResult<TOk, TErr>> ExecuteAsync<TOk, TErr>(Func<Task<FSharpResult<TOk, TErr>>> func);
    }
}
