/// <summary>
/// Answer of a native platform call: success and its text (account id, purchase, cookie or code).
/// </summary>
public class NativeData
{
    public bool Success;
    public string InfoStr = string.Empty;

    public NativeData(bool success, string infoStr)
    {
        Success = success;
        InfoStr = infoStr;
    }
}
