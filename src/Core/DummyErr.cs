/*
 * A record implementing IDomainErr that holds a code and message, printed by ToString as Err(code,
 * message).
 */
namespace FenbeRen.Zero.Core
{
    public record DummyErr : IDomainErr
    {
        public DummyErr(string code, string msg)
        {
            Code = code;
            Message = msg;
        }

        public string Code { get; }

        public string Message { get; }

        public override string ToString() => "Err(" + Code + ", " + Message + ")";
    }
}
