/// <summary>
/// Single-method contract: implementers supply a parameterless InitSMSPayChannel call with no
/// result.
/// </summary>
public interface IInitSMSPayChannel
{
    void InitSMSPayChannel();
}
