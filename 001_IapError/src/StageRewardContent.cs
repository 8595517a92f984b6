/// <summary>
/// Displays one stage reward from a NetData.DropItemInfo as a currency, an item, a piece of
/// equipment, experience or guild experience, and forwards clicks on the whole object to a callback
/// the caller supplies. Init stores the callback and the drop info, resets the name label scale and
/// calls UpdateData. UpdateData hides the optional parts, then fills either the item group or the
/// equipment group. SetName, SetNamePosition and SetNameLblSize adjust the labels afterwards and
/// depend on the DropInfo that Init stored.
/// </summary>
public class StageRewardContent : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Center;

    public UnityEngine.GameObject ItemGroup;
    public UnityEngine.GameObject EquipGroup;

    public UISprite Icon;
    public UISprite EquipIcon;
    public UISprite TierSprite;
    public UISprite attributionIcon;
    public UISprite BlessBack;

    public UILabel NameLbl;
    public UILabel EquipNameLbl;
    public UILabel EnchantLbl;

    NetData.DropItemInfo DropInfo = null;
    /// <summary>
    /// Replaced on every Init, including with null, which makes clicks do nothing.
    /// </summary>
    System.Action<UnityEngine.GameObject> callbackOnClick = null;

    public NetData.DropItemInfo GetDropInfo => DropInfo;

    void Awake()
    {
        // A click anywhere on this object is forwarded with the object itself, so one handler can
        // tell several rewards apart.
        UIEventListener.Get(this.gameObject).onClick = this.OnClickThisItem;
    }

    void OnClickThisItem(UnityEngine.GameObject go)
    {
        if (null != callbackOnClick)
            callbackOnClick(this.gameObject);
    }

    public void Init(System.Action<UnityEngine.GameObject> onClickCallback, params object[] _baseData)
    {
        callbackOnClick = onClickCallback;

        // DropInfo and Center are reset first, so an Init with no data leaves a hidden, empty slot
        // instead of the previous reward.
        DropInfo = null;
        Center.SetActive(false);

        if (_baseData != null && _baseData.Length > 0)
        {
            Center.SetActive(true);
            DropInfo = _baseData[0] as NetData.DropItemInfo;
        }

        // This resets any scale that an earlier SetNameLblSize call left behind.
        SetNameLblSize(1);

        UpdateData();
    }

    public void SetActiveCenter(bool isActive)
    {
        Center.SetActive(isActive);
    }

    public void SetActiveNameLabel(bool isActive)
    {
        NameLbl.gameObject.SetActive(isActive);
        EquipNameLbl.gameObject.SetActive(isActive);
    }

    void UpdateData()
    {
        // Optional parts are hidden first, and each branch below turns on only what its reward
        // type uses.
        attributionIcon.gameObject.SetActive(false);
        ItemGroup.SetActive(false);
        EquipGroup.SetActive(false);
        EnchantLbl.gameObject.SetActive(false);

        if (DropInfo == null)
            return;

        // The branches are tried in order and only the first match is shown, so a drop carrying
        // both an item and experience shows just the item.
        if (DropInfo.eType == eItemType.Goods)
        {
            ItemGroup.SetActive(true);

            string iconName = "icon_goods_gold";
            long cnt = 0;

            // Only the first positive currency in this order is shown, so Gold 100 with Ruby 5
            // shows gold. If none is positive, the gold icon stays with a count of 0.
            if (DropInfo.Gold > 0)
            {
                iconName = "icon_goods_gold";
                cnt = DropInfo.Gold;
            }
            else if (DropInfo.Ruby > 0)
            {
                iconName = "icon_goods_ruby";
                cnt = DropInfo.Ruby;
            }
            else if (DropInfo.Dia > 0)
            {
                iconName = "icon_goods_diamond";
                cnt = DropInfo.Dia;
            }
            else if (DropInfo.Mithril > 0)
            {
                iconName = "icon_goods_mithril";
                cnt = DropInfo.Mithril;
            }
            else if (DropInfo.Achievement > 0)
            {
                iconName = "icon_goods_archiev";
                cnt = DropInfo.Achievement;
            }
            else if (DropInfo.HolyWater > 0)
            {
                iconName = "icon_goods_holywater";
                cnt = DropInfo.HolyWater;
            }
            else if (DropInfo.Honor > 0)
            {
                iconName = "icon_goods_honor";
                cnt = DropInfo.Honor;
            }
            else if (DropInfo.KingdomsCoin > 0)
            {
                iconName = "icon_goods_kingstoken";
                cnt = DropInfo.KingdomsCoin;
            }
            else if (DropInfo.Mileage > 0)
            {
                iconName = "icon_goods_mileage";
                cnt = DropInfo.Mileage;
            }
            else if (DropInfo.VipPoint > 0)
            {
                iconName = "icon_goods_viptoken";
                cnt = DropInfo.VipPoint;
            }
            else if (DropInfo.GuildCoin > 0)
            {
                iconName = "icon_goods_guildtoken";
                cnt = DropInfo.GuildCoin;
            }
            else if (DropInfo.DarkCoin > 0)
            {
                iconName = UIHelper.GetCostTypeIcon(eCostType.DARKCOIN);
                cnt = DropInfo.DarkCoin;
            }

            NameLbl.text = cnt.ToString("N0");
            // Large counts are shortened by integer division, which drops the fraction: 25,900
            // becomes "25k" once it reaches GameDefine.CountDivisionStandard.
            if (cnt >= GameDefine.CountDivisionStandard)
            {
                NameLbl.text = (cnt / 1000).ToString("N0") + "k";
            }

            Icon.spriteName = iconName;
            Icon.MakePixelPerfect();
        }
        else if (DropInfo.ItemInfo != null)
        {
            ItemGroup.SetActive(true);

            Icon.spriteName = DropInfo.ItemInfo.icon;
            Icon.MakePixelPerfect();
            NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(DropInfo.ItemInfo.itemName).title;

            // The attribution icon appears only when tradeFlag is 1.
            attributionIcon.gameObject.SetActive(DropInfo.ItemInfo.tradeFlag == 1);
        }
        else if (DropInfo.EquipInfo != null)
        {
            EquipGroup.SetActive(true);

            EquipIcon.spriteName = DropInfo.EquipInfo.icon;
            EquipIcon.MakePixelPerfect();
            EquipNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(DropInfo.EquipInfo.itemId).title;
            TierSprite.spriteName = UIMgr.GetTierIcon(DropInfo.EquipInfo.itemTier, false);
            TierSprite.MakePixelPerfect();
            // The tier sprite is shrunk to 80% of its native size after MakePixelPerfect.
            TierSprite.transform.localScale = UnityEngine.Vector3.one * 0.8f;

            // An enchant of 3 shows as "+3"; at 0 the label stays hidden.
            if (DropInfo.Enchant > 0)
            {
                EnchantLbl.gameObject.SetActive(true);
                EnchantLbl.text = "+" + DropInfo.Enchant;
            }

            // BlessBack is set only in this branch, so other reward types leave it in whatever
            // state it already had.
            BlessBack.gameObject.SetActive(DropInfo.IsBlessing);

            attributionIcon.gameObject.SetActive(DropInfo.EquipInfo.tradeFlag == 1);
        }
        else if (DropInfo.Exp > 0)
        {
            ItemGroup.SetActive(true);
            Icon.spriteName = "icon_reward_exp";
            Icon.MakePixelPerfect();
            NameLbl.text = DropInfo.Exp.ToString("N0");
            // Experience uses the same thousands shortening as currencies.
            if (DropInfo.Exp >= GameDefine.CountDivisionStandard)
            {
                NameLbl.text = (DropInfo.Exp / 1000).ToString("N0") + "k";
            }
        }
        else if (DropInfo.GuildExp > 0)
        {
            ItemGroup.SetActive(true);
            Icon.spriteName = "icon_reward_gexp";
            Icon.MakePixelPerfect();
            NameLbl.text = DropInfo.GuildExp.ToString("N0");
            if (DropInfo.GuildExp >= GameDefine.CountDivisionStandard)
            {
                NameLbl.text = (DropInfo.GuildExp / 1000).ToString("N0") + "k";
            }
        }
    }

    /// <summary>
    /// Replaces the amount text with _cnt and turns both name labels back on. With IsInName the
    /// localized name comes first, as in "&lt;name&gt; x5". Nothing happens when DropInfo is null
    /// or has neither ItemInfo nor EquipInfo.
    /// </summary>
    public void SetName(uint _cnt, bool IsInName = false)
    {
        if (DropInfo != null)
        {
            SetActiveNameLabel(true);

            if (DropInfo.ItemInfo != null)
            {
                if (IsInName)
                {
                    NameLbl.text = string.Format("{0} x{1}", Immortal<LowDataMgr>.instance.GetLocale(DropInfo.ItemInfo.itemName).title, _cnt.ToString("N0"));

                    // Counts at or above the standard are shortened, so 1,500 becomes "1k" when it
                    // qualifies.
                    if (_cnt >= GameDefine.CountDivisionStandard)
                    {
                        NameLbl.text = string.Format("{0} x{1}k", Immortal<LowDataMgr>.instance.GetLocale(DropInfo.ItemInfo.itemName).title, (_cnt / 1000).ToString("N0"));
                    }
                }
                else
                {
                    NameLbl.text = _cnt.ToString("N0");
                    if (_cnt >= GameDefine.CountDivisionStandard)
                    {
                        NameLbl.text = (_cnt / 1000).ToString("N0") + "k";
                    }
                }
            }
            else if (DropInfo.EquipInfo != null)
            {
                // Equipment counts are always written in full, without the k shortening.
                if (IsInName)
                {
                    EquipNameLbl.text = string.Format("{0} x{1}", Immortal<LowDataMgr>.instance.GetLocale(DropInfo.EquipInfo.itemId).title,
                    _cnt.ToString("N0"));
                }
                else
                {
                    EquipNameLbl.text = _cnt.ToString("N0");
                }
            }
        }
    }

    public void SetNameLblSize(float scale)
    {
        NameLbl.transform.localScale = UnityEngine.Vector3.one * scale;
    }

    /// <summary>
    /// Moves only the label the current reward uses: NameLbl for items and EquipNameLbl for
    /// equipment. Any other reward is left untouched.
    /// </summary>
    public void SetNamePosition(UnityEngine.Vector3 pos)
    {
        if (DropInfo != null)
        {
            if (DropInfo.ItemInfo != null)
            {
                NameLbl.transform.localPosition = pos;
            }
            else if (DropInfo.EquipInfo != null)
            {
                EquipNameLbl.transform.localPosition = pos;
            }
        }
    }
}
