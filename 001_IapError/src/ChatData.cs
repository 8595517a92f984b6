/// <summary>
/// One chat line as the chat panels show it.
/// </summary>
public class ChatData
{
    public eChatType eType;
    public string strMessage = string.Empty;
    public string strUserName = string.Empty;
    public int nUserCuid;
    public string RecverNickName = string.Empty;
    /// <summary>
    /// Server time of the line, in seconds since 1970 (UTC).
    /// </summary>
    public uint nRecvMsgTime;
    public uint nChampionBridgeRankId;
    public uint Lv;
    public uint Cid;
    public string GuildName = string.Empty;

    public System.DateTime recvMsgTime
    {
        get { return System.DateTimeOffset.FromUnixTimeSeconds(nRecvMsgTime).LocalDateTime; }
    }
}
