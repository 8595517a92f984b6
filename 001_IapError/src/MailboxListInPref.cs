/*
 * Fills one row of the mailbox list. SetData stores a mail record and two callbacks, then fills in
 * the sender, the message, the received date and the time left, and shows the attached item in
 * either a rune slot or an inventory slot. Each slot object is created under go_ItemParent the
 * first time it is needed and reused on later SetData calls; both are hidden before the matching
 * one is shown. The receive and delete buttons pass the stored mail back to the owner through the
 * callbacks.
 */
using UnityEngine;
using System;

public class MailboxListInPref : MonoBehaviour
{
    public UILabel label_Sender;
    public UILabel label_Message;
    public UILabel label_DateTime;
    public UILabel label_RemainTime;
    public UILabel label_Btn_Recv;
    public UILabel label_btn_Delete;

    public GameObject go_Center;
    public GameObject go_btn_Recv;
    public GameObject go_btn_Delete;
    public GameObject go_ItemParent;

    public GameObject go_InvenSlotPref;
    public GameObject go_RuneSlotPref;

    InventorySlot script_InvenSlot;
    RuneSlot script_RuneSlot;

    NetData.MailData _mailData;

    System.Action<NetData.MailData> _deleteCallback;
    System.Action<NetData.MailData> _recvCallback;

    /// <summary>
    /// Read-only access to the mail last passed to SetData.
    /// </summary>
    public NetData.MailData inData { get { return _mailData; } }

    /// <summary>
    /// Button handlers and the fixed button captions are set once, when the row starts.
    /// </summary>
    private void Start()
    {
        UIEventListener.Get(go_btn_Recv).onClick = OnClick_Recv;
        UIEventListener.Get(go_btn_Delete).onClick = OnClick_Delete;

        label_Btn_Recv.text = "수령";
        label_btn_Delete.text = "삭제";
    }

    public void SetActiveCenter(bool isActive)
    {
        go_Center.SetActive(isActive);
    }

    public void SetData(NetData.MailData data, MailboxPanel.eMAILSORT eSortType, System.Action<NetData.MailData> callbackRecv, System.Action<NetData.MailData> callbackDelete)
    {
        _mailData = data;
        _recvCallback = callbackRecv;
        _deleteCallback = callbackDelete;

        label_Sender.text = UIHelper.GetMailSender(_mailData.eSenderType);
        label_Message.text = Immortal<LowDataMgr>.instance.GetmailLocale((ushort)_mailData.nContentType).text;

        // DateTime.Parse needs a string the current culture can read; an empty registration date
        // leaves the label's previous text in place.
        if (!string.IsNullOrEmpty(_mailData.strRegDate))
            label_DateTime.text = DateTime.Parse(_mailData.strRegDate).ToString("yyyy/MM/dd HH:mm");

        // The time left is expiry minus local now, e.g. an expiry two hours ahead gives 7200
        // seconds; with no expiry it stays 0, and a past expiry gives a negative value.
        double remainSec = 0;
        label_RemainTime.gameObject.SetActive(true);
        if (!string.IsNullOrEmpty(_mailData.strExpireDate))
            remainSec = (DateTime.Parse(_mailData.strExpireDate) - System.DateTime.Now).TotalSeconds;

        label_RemainTime.text = string.Format("({0} : {1})", Immortal<LowDataMgr>.instance.GetLocale(14013).title, UIHelper.GetTotalSecToString(remainSec, true));

        // Both slots are hidden first so that a reused row never shows the previous mail's item.
        if (script_InvenSlot != null)
            script_InvenSlot.gameObject.SetActive(false);

        if (script_RuneSlot != null)
            script_RuneSlot.gameObject.SetActive(false);

        // Item types not listed here leave both slots hidden.
        switch (_mailData.eItemType)
        {
            case eItemType.Rune:
                {
                    // A slot is instantiated from its prefab at most once per row and then kept in
                    // its field.
                    if (script_RuneSlot == null)
                        script_RuneSlot = UIHelper.CreateChildObject<RuneSlot>(go_ItemParent, go_RuneSlotPref);

                    script_RuneSlot.gameObject.SetActive(true);
                    script_RuneSlot.setData(_mailData.nItemId);
                }
                break;
            case eItemType.Goods:
            case eItemType.Ticket:
            case eItemType.Equip:
            case eItemType.ETC_UnUsable:
            case eItemType.ETC_Usable:
            case eItemType.Event:
                {
                    if (script_InvenSlot == null)
                        script_InvenSlot = UIHelper.CreateChildObject<InventorySlot>(go_ItemParent, go_InvenSlotPref);

                    script_InvenSlot.gameObject.SetActive(true);
                    script_InvenSlot.SetData(new InventorySlotInData(_mailData.eItemType, _mailData.nItemGroup, _mailData.nItemId, 0, (int)_mailData.nItemCount, _mailData.nEnchant, _mailData.isBless));
                }
                break;
        }

        // Only mail still marked Exist with at least one item offers receive and shows its time
        // left; any other mail hides the time and offers delete instead.
        if (_mailData.eStateType == landario.MailStateType.Exist && _mailData.nItemCount > 0)
        {
            go_btn_Recv.gameObject.SetActive(true);
            go_btn_Delete.gameObject.SetActive(false);
        }
        else
        {
            label_RemainTime.gameObject.SetActive(false);
            go_btn_Recv.gameObject.SetActive(false);
            go_btn_Delete.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// If no callback was given, a click only plays the sound; the same holds for the delete
    /// handler below.
    /// </summary>
    void OnClick_Recv(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        if (_recvCallback != null)
            _recvCallback(_mailData);
    }

    void OnClick_Delete(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        if (_deleteCallback != null)
            _deleteCallback(_mailData);
    }
}
