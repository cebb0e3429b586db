/// <summary>
/// Single-method contract: implementers supply a parameterless InitApplePayChannel call with no
/// result.
/// </summary>
public interface IInitApplePayChannel
{
    void InitApplePayChannel();
}
