/*
 * Shows the player's nine currency balances in a popup. The title and icon of each row are set
 * once from the cost-type helpers in Init. Values are read from the network asset data when
 * LateInit runs, and again each time an "AssetUpdate" event fires while the panel is enabled. The
 * three inspector arrays and the eAssetLabel enum must line up, because every row is addressed by
 * casting an enum member to an array index.
 */
using UnityEngine;

/// <summary>
/// 재화 정보 팝업 패널
/// </summary>
public class AssetInfoPanel : UIBasePanel
{
    public UILabel label_MainTitle;

    public GameObject goClose;

    /// <summary>
    /// These three arrays are parallel and indexed by eAssetLabel. Each needs at least Max (9)
    /// elements in enum order, or the fixed-index writes in setDefaultData and AssetUpdate go out
    /// of range.
    /// </summary>
    public UILabel[] label_AssetTitle;
    public UILabel[] label_AssetValue;
    public UISprite[] spr_AssetIcon;
    /// <summary>
    /// Member values double as array indices, and Max (9) is the row count rather than a row. A new
    /// currency needs a member before Max, a matching element in each array, and a line in both
    /// setDefaultData and AssetUpdate.
    /// </summary>
    private enum eAssetLabel
    {
        Gold = 0,
        Ruby,
        Dia,
        Mithril,
        Achieve,
        Honor,

        HolyWater,
        KingdomsCoin,
        GuildCoin,

        Max
    }

    void OnEnable()
    {
        // The listener is registered on enable and removed on disable with the same method, so the
        // pair stays balanced and a hidden panel receives no updates.
        Singleton<EventListner>.instance.RegisterListner("AssetUpdate", AssetUpdate);
    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("AssetUpdate", AssetUpdate);
    }

    /// <summary>
    /// 초기 데이터 및 UI 셋팅
    /// </summary>
    public override void Init()
    {
        base.Init();

        // Names and icons do not depend on the player's balances, so they are written only here.
        // Only the numbers are rewritten later.
        setDefaultData();

        // Assigning onClick, rather than adding to it, keeps a single close handler even if Init
        // runs more than once.
        UIEventListener.Get(goClose).onClick = OnClickClose;
    }

    /// <summary>
    /// 컨텐츠(상점)에서 넘어왔을때 초기화 루틴
    /// </summary>
    public override void LateInit()
    {
        base.LateInit();

        // Each LateInit subtracts 200 from the panel's current local z, so the offset is relative
        // to where the panel already sits.
        Vector3 position = transform.localPosition;
        position.z -= 200;
        transform.localPosition = position;

        // This fills the values at once instead of waiting for the next server update; the
        // argument is ignored, so null is passed. Values use the "N0" format, so 1234567 shows as
        // 1,234,567 under a comma-grouping culture.
        AssetUpdate(null);
    }

    void OnClickClose(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel");

        Close();
    }

    /// <summary>
    /// 재화 정적 데이터 셋팅
    /// </summary>
    void setDefaultData()
    {
        label_AssetTitle[(int)eAssetLabel.Gold].text = UIHelper.GetCostTypeName(eCostType.GOLD);
        label_AssetTitle[(int)eAssetLabel.Ruby].text = UIHelper.GetCostTypeName(eCostType.RUBY);
        label_AssetTitle[(int)eAssetLabel.Dia].text = UIHelper.GetCostTypeName(eCostType.DIA);
        label_AssetTitle[(int)eAssetLabel.Mithril].text = UIHelper.GetCostTypeName(eCostType.MITHRIL);
        label_AssetTitle[(int)eAssetLabel.Achieve].text = UIHelper.GetCostTypeName(eCostType.ACHIEVEMENT);
        label_AssetTitle[(int)eAssetLabel.Honor].text = UIHelper.GetCostTypeName(eCostType.HONOR);
        label_AssetTitle[(int)eAssetLabel.HolyWater].text = UIHelper.GetCostTypeName(eCostType.HOLYWATER);
        label_AssetTitle[(int)eAssetLabel.KingdomsCoin].text = UIHelper.GetCostTypeName(eCostType.KINGDOMSCOIN);
        label_AssetTitle[(int)eAssetLabel.GuildCoin].text = UIHelper.GetCostTypeName(eCostType.GUILDCOIN);
 
        // 이미지
        spr_AssetIcon[(int)eAssetLabel.Gold].spriteName = UIHelper.GetCostTypeIcon(eCostType.GOLD);
        spr_AssetIcon[(int)eAssetLabel.Ruby].spriteName = UIHelper.GetCostTypeIcon(eCostType.RUBY);
        spr_AssetIcon[(int)eAssetLabel.Dia].spriteName = UIHelper.GetCostTypeIcon(eCostType.DIA);
        spr_AssetIcon[(int)eAssetLabel.Mithril].spriteName = UIHelper.GetCostTypeIcon(eCostType.MITHRIL);
        spr_AssetIcon[(int)eAssetLabel.Achieve].spriteName = UIHelper.GetCostTypeIcon(eCostType.ACHIEVEMENT);
        spr_AssetIcon[(int)eAssetLabel.Honor].spriteName = UIHelper.GetCostTypeIcon(eCostType.HONOR);
        spr_AssetIcon[(int)eAssetLabel.HolyWater].spriteName = UIHelper.GetCostTypeIcon(eCostType.HOLYWATER);
        spr_AssetIcon[(int)eAssetLabel.KingdomsCoin].spriteName = UIHelper.GetCostTypeIcon(eCostType.KINGDOMSCOIN);
        spr_AssetIcon[(int)eAssetLabel.GuildCoin].spriteName = UIHelper.GetCostTypeIcon(eCostType.GUILDCOIN);

        // This covers every element of spr_AssetIcon, not just the nine assigned above.
        // MakePixelPerfect sizes each sprite to its source image first, then the uniform 0.6 scale
        // shrinks that size.
        for(int i = 0; i < spr_AssetIcon.Length; i++)
        {
            spr_AssetIcon[i].MakePixelPerfect();
            spr_AssetIcon[i].transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        }
    }

    /// <summary>
    /// 서버에서 재화 갱신을 받으면 호출
    /// </summary>
    /// <param name="obj"></param>
    void AssetUpdate(object obj)
    {
        //골드
        label_AssetValue[(int)eAssetLabel.Gold].text = Immortal<NetData>.instance._AssetData.nGold.ToString("N0");
        //루비
        label_AssetValue[(int)eAssetLabel.Ruby].text = Immortal<NetData>.instance._AssetData.nRuby.ToString("N0");             
        //다이아
        label_AssetValue[(int)eAssetLabel.Dia].text = Immortal<NetData>.instance._AssetData.nDia.ToString("N0");
        //미스릴
        label_AssetValue[(int)eAssetLabel.Mithril].text = Immortal<NetData>.instance._AssetData.nMithril.ToString("N0");
        // 업적
        label_AssetValue[(int)eAssetLabel.Achieve].text = Immortal<NetData>.instance._AssetData.nAchievement.ToString("N0");
        // 명예
        label_AssetValue[(int)eAssetLabel.Honor].text = Immortal<NetData>.instance._AssetData.nHonor.ToString("N0");
        // 성수
        label_AssetValue[(int)eAssetLabel.HolyWater].text = Immortal<NetData>.instance._AssetData.nHolyWater.ToString("N0");
        // 왕국코인
        label_AssetValue[(int)eAssetLabel.KingdomsCoin].text = Immortal<NetData>.instance._AssetData.nKingdomsCoin.ToString("N0");
        // 길드코인
        label_AssetValue[(int)eAssetLabel.GuildCoin].text = Immortal<NetData>.instance._AssetData.nGuildCoin.ToString("N0");
    }
}
