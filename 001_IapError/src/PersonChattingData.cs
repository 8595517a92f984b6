/// <summary>
/// A whisper partner in the chat panel's list.
/// </summary>
public class PersonChattingData
{
    public string NickName = string.Empty;
    public bool IsNewMessage;
}
