/*
 * Adds helpers to RecvHandler for clearing both registered handler tables, turning type names into
 * Fun.MessageType values, and ordering chat entries.
 */
using System.Collections.Concurrent;
using ProtoBuf;
using UnityEngine;

public partial class RecvHandler
{
    private struct MessageData
    {
        public string type;
        public object message;
    }

    public delegate void MessageHandler(object message);

    public void ClearHandler()
    {
        message_handler_.Clear();
        message_handler_cb.Clear();
    }

    public Fun.MessageType String2MessageType(string value)
    {
        // The parse ignores case, and Enum.Parse throws on a name that matches no member.
        return (Fun.MessageType)System.Enum.Parse(typeof(Fun.MessageType), value, true);
    }

    private static void DoNothing()
    {
    }

    private static int CompareChatByRecvTimeDesc(ChatData tmp1, ChatData tmp2)
    {
        // Negating the comparison sorts newest first: times 5 and 9 give 5.CompareTo(9) = -1,
        // flipped to 1, so the entry at 9 comes first.
        return tmp1.nRecvMsgTime.CompareTo(tmp2.nRecvMsgTime) * -1;
    }
}
