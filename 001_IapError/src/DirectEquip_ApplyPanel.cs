/*
 * Shows a small panel for equipping one item straight into a given equipment slot. The opener
 * passes the target slot and the item data as parameters. LateInit checks them and fills the item
 * slot and name, or closes at once. The apply button checks the item against the locally held
 * equipment list and then asks the server to equip it. A toast reports success, and a popup with
 * the error code reports failure.
 */
using UnityEngine;

using MessageHandler = RecvHandler.MessageHandler;


// 장비 Direct 장착을 위한 Panel

public class DirectEquip_ApplyPanel : UIBasePanel
{
    public UILabel label_Title; // "장비 장착("
    public UILabel label_ItemName; // 아이템 이름
    public UILabel label_Btn_Apply; // 장착
    
    public GameObject go_slotParent;
    public GameObject go_btn_Apply; // 장착
    public GameObject go_btn_Close;

    public GameObject InventorySlotPref;

    InventorySlot invSlot = null;

    /// <summary>
    /// eEquipMountSlot.MAX means no target slot has been given, and LateInit resets to it on every
    /// open.
    /// </summary>
    eEquipMountSlot hopeSlot = eEquipMountSlot.MAX;
    NetData.EquipItemData equipData = null;

    public DirectEquip_ApplyPanel() { }

    public override void Init()
    {
        base.Init();

        label_Title.text = Immortal<LowDataMgr>.instance.GetLocale(70146).title;
        label_Btn_Apply.text = Immortal<LowDataMgr>.instance.GetLocale(70147).title;

        UIEventListener.Get(go_btn_Apply).onClick = OnClick_Apply;
        UIEventListener.Get(go_btn_Close).onClick = OnClick_Close;
    }

    public override void LateInit()
    {
        base.LateInit();
        Debug.Log("call::DirectEquip_ApplyPanel");

        hopeSlot = eEquipMountSlot.MAX;
        equipData = null;

        // The parameters are read positionally as [0] the target slot and [1] the item data, and
        // fewer than two leaves both at their reset values.
        if(parameters.Length > 1)
        {
            hopeSlot = (eEquipMountSlot)parameters[0];
            equipData = (NetData.EquipItemData)parameters[1];
        }

        // The InventorySlot child is created only on the first open and reused afterwards, so
        // repeated opens don't stack new slot objects.
        if(invSlot == null)
        {
            invSlot = UIHelper.CreateChildObject<InventorySlot>(go_slotParent, InventorySlotPref);
        }

        // With no slot or no item data there is nothing to show, so the panel closes before
        // SetData would run on a null item.
        if(hopeSlot == eEquipMountSlot.MAX || equipData == null)
        {
            Close();
            return;
        }

        invSlot.SetData(new InventorySlotInData(equipData), 0.9f, false, true);
        label_ItemName.text = invSlot.InData.strName;
    }

    /// <summary>
    /// Returning PrevReturnType.Not keeps a back action from closing this panel.
    /// </summary>
    public override PrevReturnType Prev()
    {
        return PrevReturnType.Not;
    }

    /// <summary>
    /// Hiding is routed to base.Close, so a hidden panel is closed rather than merely made
    /// invisible.
    /// </summary>
    public override void Hide()
    {
        base.Close();
    }

    // 장착 버튼 클릭
    private void OnClick_Apply(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");

        string strDesc = string.Empty;

        // 서버에서 아이템 검증
        NetData.EquipItemData useData = Immortal<NetData>.instance.EquipItemDatas.Find((NetData.EquipItemData inData) =>
        {
            return inData.nIuid == invSlot.InData.Iuid;
        });

        if(useData == null)
        {
            strDesc = string.Format(Immortal<LowDataMgr>.instance.GetLocale(79008).title);
            Immortal<UIMgr>.instance.ShowToastMessagePanel(strDesc);
            Close();
            return;
        }
        else if(useData.eSlot != 0)
        {
            strDesc = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70265).title);
            Immortal<UIMgr>.instance.ShowToastMessagePanel(strDesc);
            Close();
            return;
        }

        // 서버로 장착 호출
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        // The indicator stays up until the server callback runs; on success, locale 70148 is
        // formatted with the item's name.
        Immortal<MClient>.instance.EquipItem(hopeSlot, invSlot.InData.Iuid, delegate (object result)
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (result is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "아이템 장착 실패 : " + ((result as darkload_common_info.ResError).eError).ToString(), () => { }, null);
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            }
            else
            {
                strDesc = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70148).title, invSlot.InData.strName);
                Immortal<UIMgr>.instance.ShowToastMessagePanel(strDesc);
                Close();
            }
        });

    }

    // 닫기 버튼 클릭
    private void OnClick_Close(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel");
        Close();
    }
}
