/// <summary>
/// A user on the chat block list.
/// </summary>
public class ChatBlockListInfo
{
    public int nUserCuid;
    public string strUserName = string.Empty;
}
