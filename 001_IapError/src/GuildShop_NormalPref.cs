/*
 * Shows one guild-coin shop entry: SetData stores the table row, works out a guild-level lock and
 * a sold-out flag, fills the labels and markers, and wires an optional click handler.
 */
using System;
using UnityEngine;

/// <summary>
/// A normal (guild coin) item of the guild shop: locked below its guild level; sold out when its buy limit is used.
/// </summary>
public class GuildShop_NormalPref : MonoBehaviour
{
    public GameObject Center;
    public UISprite Icon;
    public UILabel NameLbl;
    public UILabel PriceLbl;
    public GameObject LockObj;
    public GameObject SoldOutObj;

    public StoreLowData.DataInfo inData;
    public bool isLvLock;
    public bool isSoldOut;

    public void SetActiveCenter(bool active)
    {
        Center.SetActive(active);
    }

    public void SetData(StoreLowData.DataInfo data, Action<GameObject> onClick = null)
    {
        inData = data;
        isLvLock = Immortal<NetData>.instance._userGuildData.nLv < data.gneedLevel;
        uint buyCount;
        // Sold out only for a limited entry (preLimit > 0) whose recorded buy count reaches the
        // limit, e.g. limit 3, bought 3; an entry with no recorded count stays available.
        isSoldOut = data.preLimit > 0 && Immortal<NetData>.instance.dic_userStoreBuyCnt.TryGetValue(data.storeId, out buyCount) && buyCount >= data.preLimit;

        NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(data.productName).title;
        PriceLbl.text = data.costValue.ToString("N0");
        LockObj.SetActive(isLvLock);
        SoldOutObj.SetActive(isSoldOut);
        // A null onClick keeps any handler set earlier.
        if (onClick != null)
        {
            UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(onClick);
        }
    }
}
