/// <summary>
/// Kind of value a UIParameter carries.
/// </summary>
public enum Parameter
{
    Int32,
}
