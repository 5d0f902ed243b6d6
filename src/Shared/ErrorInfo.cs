namespace FenbeRen.Zero.Shared
{
    /// <summary>
    /// The error part of a Resp: Code and Message of a domain error.
    /// </summary>
    public record ErrorInfo
    {
        public string Code { get; init; }

        public string Message { get; init; }

        public static ErrorInfo MakeNew(string code, string message) => new ErrorInfo { Code = code, Message = message };
    }
}
