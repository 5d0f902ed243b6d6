namespace FenbeRen.Zero.Core
{
    /// <summary>
    /// DummyErr implements this, and ToErrorInfo maps both fields.
    /// </summary>
    public interface IDomainErr
    {
        /// <summary>
        /// It's a human-readable value.
        /// </summary>
        string Code { get; }

        /// <summary>
        /// Error-Messages may be directly displayed to the user.
        /// </summary>
        string Message { get; }
    }
}
