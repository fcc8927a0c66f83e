/// <summary>
/// Enum that declares no values, so only its default zero exists.
/// </summary>
public enum UNITSTATE
{
}
