using System;
using System.Collections.Generic;
using landario;
using UnityEngine;

/// <summary>
/// The client's chat: lines by channel (whispers apart), whisper partners, block list, notices,
/// kill messages of the battle HUD and the sent-message history. Lines and kill messages are kept
/// newest first, as their readers show them from index 0 (the HUD's chat rows, the chat panel's
/// list, the battle HUD's front message). Lines the player writes go to
/// the server through MClient.Chating; system lines are only local. After a send, input stays
/// locked (bUseChatInput false) for ChatCoolTime seconds.
/// </summary>
public static class ChatMgr
{
    public class IngameMessageInfo
    {
        public string _strMessage;
        public DateTime _dtCreateTime;
    }

    const int MaxChatCount = 100;
    const int MaxPrevChatCount = 5;
    const float ChatCoolTime = 2f;

    public static List<PersonChattingData> ListPersonData = new List<PersonChattingData>();
    public static List<ChatBlockListInfo> ChatBlockList = new List<ChatBlockListInfo>();
    public static List<IngameMessageInfo> list_IngameMessage = new List<IngameMessageInfo>();
    public static List<ChatData> whisperChatList = new List<ChatData>();
    public static List<string> ListSearchNickName = new List<string>();
    public static List<ChatData> ListNotice = new List<ChatData>();
    public static Action<ChattingMainTab, eChatCheckMessage> callbackAddChatList;
    public static long WorldChattingCount = 0;
    public static bool bUseChatInput = true;
    public static string GameNotice1 = string.Empty;

    static readonly List<KeyValuePair<eChatCheckMessage, ChatData>> chatList = new List<KeyValuePair<eChatCheckMessage, ChatData>>();
    static readonly List<string> prevChatList = new List<string>();

    /// <summary>
    /// Whispers for the whisper tab; otherwise the lines whose channel bit is set in selectMask.
    /// </summary>
    public static List<ChatData> GetChatList(ChattingMainTab tab, int selectMask)
    {
        if (tab == ChattingMainTab.Whisper)
        {
            return whisperChatList;
        }

        List<ChatData> list = new List<ChatData>();
        for (int i = 0; i < chatList.Count; i++)
        {
            if (((int)chatList[i].Key & selectMask) != 0)
            {
                list.Add(chatList[i].Value);
            }
        }
        return list;
    }

    /// <summary>
    /// A line from the server; whispers (check Max) go to the whisper list.
    /// </summary>
    public static void AddChatList(eChatCheckMessage check, ChatInfo info)
    {
        AddChatData(check, ToChatData(info));
    }

    static void AddChatData(eChatCheckMessage check, ChatData data)
    {
        ChattingMainTab tab = default(ChattingMainTab);
        if (data.eType == eChatType.Chat_Person)
        {
            tab = ChattingMainTab.Whisper;
            whisperChatList.Insert(0, data);
            if (whisperChatList.Count > MaxChatCount)
            {
                whisperChatList.RemoveAt(whisperChatList.Count - 1);
            }
        }
        else
        {
            chatList.Insert(0, new KeyValuePair<eChatCheckMessage, ChatData>(check, data));
            if (chatList.Count > MaxChatCount)
            {
                chatList.RemoveAt(chatList.Count - 1);
            }
        }

        if (callbackAddChatList != null)
        {
            callbackAddChatList(tab, check);
        }
    }

    static ChatData ToChatData(ChatInfo info)
    {
        ChatData data = new ChatData();
        data.eType = (eChatType)(int)info.eChatType;
        data.strMessage = info.strMessage;
        data.strUserName = info.strSenderNickName;
        data.nUserCuid = (int)info.nSenderCuid;
        data.RecverNickName = info.strRecverNickName;
        data.nRecvMsgTime = info.nRegDate;
        data.nChampionBridgeRankId = info.nChampionBridgeRankId;
        data.Lv = info.nLv;
        data.Cid = info.nCid;
        data.GuildName = info.strGuildName;
        return data;
    }

    public static void AddNoticeData(ChatInfo info)
    {
        ListNotice.Add(ToChatData(info));
        GameNotice1 = info.strMessage;
    }

    /// <summary>
    /// The sender of a whisper becomes a partner, marked as having a new message.
    /// </summary>
    public static void AddPersonChattingData(ChatInfo info)
    {
        if (info.eChatType != ChatType.Chat_Person)
        {
            return;
        }
        AddPersonChattingData(info.strSenderNickName).IsNewMessage = true;
    }

    public static PersonChattingData AddPersonChattingData(string nickName)
    {
        PersonChattingData data = ListPersonData.Find(p => p.NickName == nickName);
        if (data == null)
        {
            data = new PersonChattingData();
            data.NickName = nickName;
            ListPersonData.Add(data);
        }
        return data;
    }

    public static void RemovePersonChattingData(string nickName)
    {
        ListPersonData.RemoveAll(p => p.NickName == nickName);
    }

    public static void ClearWhisperChat()
    {
        whisperChatList.Clear();
    }

    public static void ClearAllChatList()
    {
        chatList.Clear();
        whisperChatList.Clear();
        ListNotice.Clear();
    }

    /// <summary>
    /// Sends a line the player wrote (whispers to data.RecverNickName) and locks input for the
    /// cool time.
    /// </summary>
    public static void SendMsg(eChatType type, ChatData data, RecvHandler.MessageHandler callback)
    {
        Immortal<MClient>.instance.Chating((ChatType)(int)type, data.strMessage, data.RecverNickName ?? string.Empty, callback);
        TempCoroutine.instance.FrameDelay(ChatCoolTime, delegate () { bUseChatInput = true; });
    }

    /// <summary>
    /// A macro line said in the region channel.
    /// </summary>
    public static void SendNormalChatMsg(string nickName, string message)
    {
        ChatData data = new ChatData();
        data.strUserName = nickName;
        data.strMessage = message;
        data.eType = eChatType.Chat_Region;
        SendMsg(data.eType, data, null);
    }

    /// <summary>
    /// A local system line in the chat.
    /// </summary>
    public static void SendNormalSystemMsg(string message)
    {
        SendBroadCastSystemMsg(message, eChatType.Chat_System);
    }

    public static void SendBroadCastSystemMsg(string message, eChatType type)
    {
        ChatData data = new ChatData();
        data.eType = type;
        data.strMessage = message;
        data.nRecvMsgTime = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        AddChatData(eChatCheckMessage.System, data);
    }

    public static void SetChatWaitMessage()
    {
        SendNormalSystemMsg("잠시 후 다시 입력해 주세요.");
    }

    /// <summary>
    /// A kill line of the battle HUD, first in its list.
    /// </summary>
    public static void AddIngameMessage(string message)
    {
        IngameMessageInfo info = new IngameMessageInfo();
        info._strMessage = message;
        info._dtCreateTime = DateTime.Now;
        list_IngameMessage.Insert(0, info);
        if (list_IngameMessage.Count > MaxChatCount)
        {
            list_IngameMessage.RemoveAt(list_IngameMessage.Count - 1);
        }
    }

    /// <summary>
    /// The last lines sent, newest first.
    /// </summary>
    public static void AddPrevChatInfo(string message)
    {
        prevChatList.Remove(message);
        prevChatList.Insert(0, message);
        if (prevChatList.Count > MaxPrevChatCount)
        {
            prevChatList.RemoveAt(prevChatList.Count - 1);
        }
    }

    public static List<string> GetPrevChatInfoList()
    {
        return prevChatList;
    }

    public static Color getChatLabelColor(eChatType type)
    {
        switch (type)
        {
        case eChatType.Chat_World: return new Color(1f, 0.85f, 0.3f);
        case eChatType.Chat_Guild: return new Color(0.4f, 1f, 0.4f);
        case eChatType.Chat_Party: return new Color(0.4f, 0.8f, 1f);
        case eChatType.Chat_Person: return new Color(1f, 0.5f, 1f);
        case eChatType.Chat_System:
        case eChatType.Chat_BroadCast_GetItem:
        case eChatType.Chat_BroadCast_AreaBossGetItem: return new Color(1f, 1f, 0.6f);
        case eChatType.Chat_GmNotice: return new Color(1f, 0.4f, 0.4f);
        default: return Color.white;
        }
    }
}
