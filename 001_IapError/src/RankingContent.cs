/*
 * Fills one row of a ranking list from a user ranking record and the left tab type it is shown
 * under. Init takes its inputs and hides the row when it gets nothing; otherwise it hands off to
 * UpdateData. UpdateData sets the rank badge, level, name and class, then clears the tab-specific
 * widgets before filling the ones that tab uses. SetSelect toggles the highlight, and
 * GetRankingData exposes the record so a click handler can ignore empty rows.
 */
using UnityEngine;

public class RankingContent : MonoBehaviour
{
    public GameObject Center = null;
    public UISprite ClassIcon = null;
    public UISprite RankNumIcon = null;
    public UISprite RankIcon = null;
    public UISprite SelectSprite = null;
    public UILabel LvLbl = null;
    public UILabel NickNameLbl = null;
    public UILabel RankNumLbl = null;
    public UILabel SubInfoLbl = null;
    public UILabel ClassNameLbl = null;

    /// <summary>
    /// Tab type the row was last filled for; it keeps its previous value when Init gets only one
    /// argument.
    /// </summary>
    RankingPanel.LeftTabType eType = RankingPanel.LeftTabType.Level;

    NetData.UserRankingData RankingData = null;
    public NetData.UserRankingData GetRankingData { get { return RankingData; } }

    /// <summary>
    /// Argument 0 is the record and argument 1 the tab type. With null or no arguments only Center
    /// is hidden and the previous record is kept, so GetRankingData can still return it.
    /// </summary>
    public void Init(params object[] _baseData)
    {
        if (null == _baseData || _baseData.Length <= 0)
        {
            Center.SetActive(false);
        }
        else
        {
            Center.SetActive(true);
            if (_baseData.Length > 0)
                RankingData = _baseData[0] as NetData.UserRankingData;

            if (_baseData.Length > 1)
                eType = (RankingPanel.LeftTabType)_baseData[1];

            UpdateData();
        }
    }

    public void UpdateData()
    {
        // A rank of 0 leaves every widget as it was, so nothing is redrawn for an unranked record.
        if (RankingData.Ranking > 0)
        {
            if (RankingData.Ranking <= 3)
            {
                string tmpStr = "icon_1st";
                switch (RankingData.Ranking)
                {
                    case (uint)1: tmpStr = "icon_1st"; break;
                    case (uint)2: tmpStr = "icon_2nd"; break;
                    case (uint)3: tmpStr = "icon_3rd"; break;
                }
                RankNumIcon.gameObject.SetActive(true);
                RankNumLbl.gameObject.SetActive(false);
                RankNumIcon.spriteName = tmpStr;
                // The scale is applied after MakePixelPerfect sizes the sprite, so the badge is
                // drawn at 70% of its pixel-perfect size.
                RankNumIcon.MakePixelPerfect();
                RankNumIcon.transform.localScale = Vector3.one * 0.7f;
            }
            else
            {
                RankNumIcon.gameObject.SetActive(false);
                RankNumLbl.gameObject.SetActive(true);
                RankNumLbl.text = RankingData.Ranking.ToString();
            }
            LvLbl.text = string.Format("Lv.{0}", Immortal<LowDataMgr>.instance.GetLevel(RankingData.Exp));
            NickNameLbl.text = RankingData.NickName;
            ClassIcon.spriteName = UIHelper.GetClassSymbolName((int)RankingData.Cid);
            ClassIcon.MakePixelPerfect();
            ClassNameLbl.text = UIHelper.GetClassName((int)RankingData.Cid);

            // Clears widgets a previous fill may have set, because the same row can be filled
            // again with another tab's data; Level adds nothing after this.
            Clear();
            switch (eType)
            {
                case RankingPanel.LeftTabType.Level: SetLevelInfo(); break;
                case RankingPanel.LeftTabType.ChampionBridge: SetChampionBridgeInfo(); break;
                case RankingPanel.LeftTabType.Coloseum: SetColoseumInfo(); break;
            }
        }
    }

    void Clear()
    {
        RankIcon.gameObject.SetActive(false);
        SubInfoLbl.text = string.Empty;
    }

    void SetLevelInfo()
    {
    }

    void SetChampionBridgeInfo()
    {
        RankIcon.gameObject.SetActive(true);
        RankIcon.spriteName = UIHelper.GetChampionBridgeIconName(RankingData.RankingIdx);
        RankIcon.MakePixelPerfect();
    }

    void SetColoseumInfo()
    {
        // RankingIdx is shown as a point count with group separators, e.g. 12345 becomes "12,345
        // pt" under a culture that groups with commas.
        SubInfoLbl.text = string.Format("{0} pt", RankingData.RankingIdx.ToString("N0"));
    }

    public void SetSelect(bool _sel)
    {
        if (null != SelectSprite)
            SelectSprite.gameObject.SetActive(_sel);
    }
}
