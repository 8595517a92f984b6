/*
 * Shows a strip of the player's currency balances with shortcut buttons to the store. A bit mask
 * picks which currencies appear, and AssetUpdate walks the flags in a fixed order, writing each
 * selected currency into the next free icon and label slot. Every enabled instance is kept in a
 * shared static list and subscribes to the "SimpleAssetUpdate" event; when that event is raised,
 * all listed instances refresh. Button clicks play a sound, may run an optional callback, and open
 * a store or the asset page.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SimpleAssetInPanel : MonoBehaviour
{
    public GameObject goCenter;
    public UISprite[] spr_Icon;
    public UILabel[] label_Value;

    public GameObject[] goBtn;

    public GameObject goBtn_DetilAsset;

    /// <summary>
    /// Each value is a single bit, so several currencies can be combined with | into one int mask.
    /// </summary>
    public enum eAsset : int
    {
        GOLD = 1 << 0,
        RUBY = 1 << 1,
        DIA = 1 << 2,
        MITHRIL = 1 << 3,
        ACHIEVEMENT = 1 << 4,
        HONOR = 1 << 5,
        HOLYWATER = 1 << 6,
        KINGDOMSCOIN = 1 << 7,
        GUILDCOIN = 1 << 8,
        MILEAGEPOINT = 1 << 9,
        VIPPOINT = 1 << 10,
        DARKCOIN = 1 << 11
    }

    //에셋 어떤거 보여줄지.
    private int _nShowAssetType = (int)(eAsset.RUBY | eAsset.GOLD | eAsset.DIA);

    /// <summary>
    /// Static, so it is shared by every instance; OnEnable adds to it and OnDisable removes from
    /// it, so it holds only enabled instances.
    /// </summary>
    static public List<SimpleAssetInPanel> listNowActiveSimpleAseet = new List<SimpleAssetInPanel>();

    /// <summary>
    /// Optional; when it is null the buttons just open their page.
    /// </summary>
    private Action _callbackAssetPage;

    /// <summary>
    /// Takes an OR of eAsset bits, e.g. GOLD | HONOR gives 33, replacing the default of GOLD, RUBY
    /// and DIA (7); the new mask shows on the next AssetUpdate, at Start or on the next event.
    /// </summary>
    public void SetShowAssetType(int eAssetType)
    {
        _nShowAssetType = eAssetType;
    }

    public void setAssetPageCallback(Action callbackAssetPage)
    {
        _callbackAssetPage = callbackAssetPage;
    }

    void Start()
    {
        // Buttons are bound by index (0 gold, 1 ruby, 2 dia), whatever currencies the mask places
        // in the slots.
        UIEventListener.Get(goBtn_DetilAsset).onClick = DetailAssetInfoClick;

        UIEventListener.Get(goBtn[0]).onClick = GoldAddClick;
        UIEventListener.Get(goBtn[1]).onClick = RubyAddClick;
        UIEventListener.Get(goBtn[2]).onClick = DiaAddClick;

        AssetUpdate();
    }

    public void SetCenterPosition(Vector3 vPos)
    {
        goCenter.transform.localPosition = vPos;
    }

    void OnEnable()
    {
        listNowActiveSimpleAseet.Add(this);
        // Each enabled instance registers its own handler, and each handler refreshes every listed
        // instance.
        Singleton<EventListner>.instance.RegisterListner("SimpleAssetUpdate", SimpleAssetUpdate);
    }

    void OnDisable()
    {
        listNowActiveSimpleAseet.Remove(this);
        // Unregistering on disable keeps disabled panels from receiving the event.
        Singleton<EventListner>.instance.RemoveEvent("SimpleAssetUpdate", SimpleAssetUpdate);
    }

    void SimpleAssetUpdate(object obj)
    {
        for (int i = 0; i < listNowActiveSimpleAseet.Count; i++)
        {
            listNowActiveSimpleAseet[i].AssetUpdate();
        }
    }

    void AssetUpdate()
    {
        // The slot index advances only for shown currencies, so slots are packed: with the default
        // mask, slot 0 is gold, 1 ruby and 2 dia. spr_Icon and label_Value need at least as many
        // entries as there are set bits.
        int nIconCount = 0;

        if ((_nShowAssetType & (int)eAsset.GOLD) > 0)
        {
            spr_Icon[nIconCount].spriteName = UIHelper.GetCostTypeIcon(eCostType.GOLD);
            label_Value[nIconCount].text = Immortal<NetData>.instance._AssetData.nGold.ToString("N0");

            nIconCount++;
        }

        if ((_nShowAssetType & (int)eAsset.MITHRIL) > 0)
        {
            spr_Icon[nIconCount].spriteName = UIHelper.GetCostTypeIcon(eCostType.MITHRIL);
            label_Value[nIconCount].text = Immortal<NetData>.instance._AssetData.nMithril.ToString("N0");

            nIconCount++;
        }

        if ((_nShowAssetType & (int)eAsset.ACHIEVEMENT) > 0)
        {
            spr_Icon[nIconCount].spriteName = UIHelper.GetCostTypeIcon(eCostType.ACHIEVEMENT);
            label_Value[nIconCount].text = Immortal<NetData>.instance._AssetData.nAchievement.ToString("N0");

            nIconCount++;
        }

        if ((_nShowAssetType & (int)eAsset.HONOR) > 0)
        {
            spr_Icon[nIconCount].spriteName = UIHelper.GetCostTypeIcon(eCostType.HONOR);
            label_Value[nIconCount].text = Immortal<NetData>.instance._AssetData.nHonor.ToString("N0");

            nIconCount++;
        }

        if ((_nShowAssetType & (int)eAsset.HOLYWATER) > 0)
        {
            spr_Icon[nIconCount].spriteName = UIHelper.GetCostTypeIcon(eCostType.HOLYWATER);
            label_Value[nIconCount].text = Immortal<NetData>.instance._AssetData.nHolyWater.ToString("N0");

            nIconCount++;
        }

        if ((_nShowAssetType & (int)eAsset.KINGDOMSCOIN) > 0)
        {
            spr_Icon[nIconCount].spriteName = UIHelper.GetCostTypeIcon(eCostType.KINGDOMSCOIN);
            label_Value[nIconCount].text = Immortal<NetData>.instance._AssetData.nKingdomsCoin.ToString("N0");

            nIconCount++;
        }

        if ((_nShowAssetType & (int)eAsset.GUILDCOIN) > 0)
        {
            spr_Icon[nIconCount].spriteName = UIHelper.GetCostTypeIcon(eCostType.GUILDCOIN);
            label_Value[nIconCount].text = Immortal<NetData>.instance._AssetData.nGuildCoin.ToString("N0");

            nIconCount++;
        }

        if ((_nShowAssetType & (int)eAsset.MILEAGEPOINT) > 0)
        {
            spr_Icon[nIconCount].spriteName = UIHelper.GetCostTypeIcon(eCostType.MILEAGE);
            label_Value[nIconCount].text = Immortal<NetData>.instance._AssetData.nMileage.ToString("N0");

            nIconCount++;
        }

        if ((_nShowAssetType & (int)eAsset.VIPPOINT) > 0)
        {
            spr_Icon[nIconCount].spriteName = UIHelper.GetCostTypeIcon(eCostType.VIPPOINT);
            label_Value[nIconCount].text = Immortal<NetData>.instance._AssetData.nVipPoint.ToString("N0");

            nIconCount++;
        }

        if ((_nShowAssetType & (int)eAsset.DARKCOIN) > 0)
        {
            spr_Icon[nIconCount].spriteName = UIHelper.GetCostTypeIcon(eCostType.DARKCOIN);
            label_Value[nIconCount].text = Immortal<NetData>.instance._AssetData.nDarkcoin.ToString("N0");

            nIconCount++;
        }

        if ((_nShowAssetType & (int)eAsset.RUBY) > 0)
        {
            spr_Icon[nIconCount].spriteName = UIHelper.GetCostTypeIcon(eCostType.RUBY);
            label_Value[nIconCount].text = Immortal<NetData>.instance._AssetData.nRuby.ToString("N0");

            nIconCount++;
        }

        if ((_nShowAssetType & (int)eAsset.DIA) > 0)
        {
            spr_Icon[nIconCount].spriteName = UIHelper.GetCostTypeIcon(eCostType.DIA);
            label_Value[nIconCount].text = Immortal<NetData>.instance._AssetData.nDia.ToString("N0");

            nIconCount++;
        }

        // All icon slots, shown or not, are reset to native size and then scaled to 0.45.
        for (int i = 0; i < spr_Icon.Length; i++)
        {
            spr_Icon[i].MakePixelPerfect();
            spr_Icon[i].transform.localScale = new Vector3(0.45f, 0.45f, 0.45f);
        }
    }

    void RubyAddClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_store", "UI", 1f);

        // The callback runs only when the front UI is not already a StorePanel; the store opens
        // either way.
        if (Immortal<UIMgr>.instance.GetFirstUI().GetComponent<StorePanel>() == null)
        {
            if (_callbackAssetPage != null)
                _callbackAssetPage();
        }

        UIMgr.OpenStorePremium(ePreStoreType.RUBY, 0);
    }

    void GoldAddClick(GameObject go)
    {
        // Gold opens the store only when gold is in the mask; the ruby and dia buttons have no
        // such check.
        if ((_nShowAssetType & (int)eAsset.GOLD) <= 0)
        {
            return;
        }

        Immortal<SoundHelper>.instance.PlaySound("ui_store", "UI", 1f);

        if (Immortal<UIMgr>.instance.GetFirstUI().GetComponent<StorePanel>() == null)
        {
            if (_callbackAssetPage != null)
                _callbackAssetPage();
        }

        UIMgr.OpenStorePremium(ePreStoreType.GOLD, 0);
    }

    void DiaAddClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_store", "UI", 1f);

        if (Immortal<UIMgr>.instance.GetFirstUI().GetComponent<StorePanel>() == null)
        {
            if (_callbackAssetPage != null)
                _callbackAssetPage();
        }

        // The dia button opens the normal store on its EVENT tab, not the premium store.
        UIMgr.OpenStoreNormal(eNorStoreType.EVENT, 0);
    }

    void DetailAssetInfoClick(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_store", "UI", 1f);

        // Here the callback runs after the asset page opens, and without the StorePanel check.
        UIMgr.Open("Administer/AdministerPanel", AdministerPanel.AdministerMainTab.Asset);

        if (_callbackAssetPage != null)
            _callbackAssetPage();
    }
}
