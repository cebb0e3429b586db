/// <summary>
/// Single-method contract: implementers supply a parameterless InitGooglePayChannel call with no
/// result.
/// </summary>
public interface IInitGooglePayChannel
{
    void InitGooglePayChannel();
}
