/*
 * Confirmation popup for buying one guild shop item. Init builds the item preview once and wires
 * the buttons. LateInit reads the store entry and an optional buy callback from the opening
 * parameters, then fills the preview and description. OK passes the entry's store id and a count
 * of 1 to the callback, then closes.
 */
using darkload_common_info;
using UnityEngine;

public class GuildShop_NormalBuyPopup : UIBasePanel
{
    public GameObject go_btn_Close;

    public GameObject go_btn_Cancel;
    public GameObject go_btn_Ok;

    public GameObject go_GuildNormal_Parent;
    public GameObject go_GuildNormalPref;
    private GuildShop_NormalPref normalContent;

    public UILabel label_Title;         /// 구입확인

    public UILabel label_ItemDesc;      /// 아이템 설명
    public UILabel label_BuyRequsetion; /// 구매확인 메세지
    public UILabel label_btn_Cancel;
    public UILabel label_btn_Ok;

    private StoreLowData.DataInfo _contentTable;
    private System.Action<uint, uint> callbackBuy;

    public StoreLowData.DataInfo inData
    {
        get { return _contentTable; }
    }

    public override void Init()
    {
        base.Init();

        // The preview child is created only on the first Init, so reopening the panel reuses it
        // rather than adding another copy under the parent.
        if (normalContent == null)
        {
            normalContent = UIHelper.CreateChildObject<GuildShop_NormalPref>(go_GuildNormal_Parent, go_GuildNormalPref);
        }
        normalContent.SetActiveCenter(true);

        UIEventListener.Get(go_btn_Close).onClick = OnClick_Cancel;
        UIEventListener.Get(go_btn_Cancel).onClick = OnClick_Cancel;
        UIEventListener.Get(go_btn_Ok).onClick = OnClick_Ok;
    }

    public override void LateInit()
    {
        base.LateInit();

        // Parameter 0 is the store entry and parameter 1 the buy callback; setContentData runs
        // either way, so callers are expected to pass the entry.
        if (parameters.Length > 0)
        {
            _contentTable = (StoreLowData.DataInfo)parameters[0];
        }
        if (parameters.Length > 1)
            callbackBuy = (System.Action<uint, uint>)parameters[1];

        setContentData();
    }

    private void setContentData()
    {
        normalContent.SetData(_contentTable);
        label_ItemDesc.text = Immortal<LowDataMgr>.instance.GetLocale(_contentTable.productName).desc;
    }

    private void OnClick_Ok(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        // With no callback, OK only plays its sound and closes, so nothing is bought.
        if (callbackBuy != null)
        { 
            callbackBuy.Invoke(_contentTable.storeId, 1); 
        }

        Close();
    }
    private void OnClick_Cancel(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
        Close();
    }
}
