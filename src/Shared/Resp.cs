namespace FenbeRen.Zero.Shared
{
    /// <summary>
    /// The response a caller hands back: the data on success, else the error.
    /// </summary>
    public record Resp<TData>
    {
        public bool Success { get; init; }

        public TData Data { get; init; }

        public ErrorInfo Error { get; init; }

        public static implicit operator Resp<TData>(ErrorInfo error) => new Resp<TData> { Success = false, Error = error };
    }

    public static class Resp_Extensions
    {
        public static Resp<TData> ToSuccessfulResp<TData>(this TData data) => new Resp<TData> { Success = true, Data = data };
    }
}
