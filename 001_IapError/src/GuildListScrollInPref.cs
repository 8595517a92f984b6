/*
 * One row of a guild list, filled from a NetData.GuildData by SetData. The eDrawType decides what
 * the leading column shows: a medal sprite or a number for rank lists, a join-policy text, or a
 * fixed apply text. SetData creates a child emblem once, then refreshes its background and icon on
 * every call. It also fills the level, name, master, member count, weekly score and level limit
 * labels. The detail button opens the guild detail panel with the data from the last SetData.
 */
using UnityEngine;

public class GuildListScrollInPref : MonoBehaviour 
{
    /// <summary>
    /// Selects the leading column in SetData; Max falls to the default case, which only leaves
    /// label_Front visible.
    /// </summary>
    public enum eDrawType
    {
        Rank,
        JoinCondition,
        ApplyCondition,

        Max,
    }

    public GameObject go_Center;
    public GameObject go_EmblemParent;
    public UILabel label_Front;

    public UILabel label_Rank;
    public UILabel label_GuildLv;
    public UILabel label_GuildName;
    public UILabel label_Mastername;
    public UILabel label_CrewCnt;
    public UILabel label_WeekPoint;
    public UILabel label_Detail;
    public UILabel label_LvLimit;

    public UISprite spr_Rank;

    public GameObject goBtn_Detail;
    public GameObject goEmblemPref;

    public NetData.GuildData inData { get { return _inData; } }

    /// <summary>
    /// Medal sprites for ranks 1 to 3, indexed by rank minus one.
    /// </summary>
    private string[] strRankIcon = { "icon_1st", "icon_2nd", "icon_3rd" };
    private GuildEmblemPref scriptEmblemPref;

    private NetData.GuildData _inData;

    void Awake() 
    {
        UIEventListener.Get(goBtn_Detail).onClick = new UIEventListener.VoidDelegate(OnClick_Detail);
        label_Detail.text = Immortal<LowDataMgr>.instance.GetLocale(70008).title;
    }

    public void SetActiveCenter(bool isActive) 
    {
        go_Center.SetActive(isActive);
    }

    public void SetData(NetData.GuildData data, eDrawType drawType)
    {
        LowDataMgr lowMgr = Immortal<LowDataMgr>.instance;

        _inData = data;
        // Hidden first so that a reused row which showed a medal does not keep it under another
        // draw type.
        spr_Rank.gameObject.SetActive(false);

        label_Front.gameObject.SetActive(drawType != eDrawType.Rank);
        label_Rank.gameObject.SetActive(drawType == eDrawType.Rank);

        switch (drawType) 
        {
            case eDrawType.Rank:
                label_Front.gameObject.SetActive(false);

                // Ranks up to 3 use the medal sprite, e.g. nRank 2 picks strRankIcon[1],
                // "icon_2nd"; higher ranks show as a number with group separators, e.g. 1234 as
                // "1,234" in a culture that uses commas.
                if (_inData.nRank <= 3)
                {
                    spr_Rank.gameObject.SetActive(true);
                    label_Rank.gameObject.SetActive(false);
                    spr_Rank.spriteName = strRankIcon[_inData.nRank - 1];
                }
                else 
                {
                    spr_Rank.gameObject.SetActive(false);
                    label_Rank.gameObject.SetActive(true);
                    label_Rank.text = _inData.nRank.ToString("N0");
                }
                break;
            case eDrawType.JoinCondition:
                // eAcceptCase 0 picks locale 100009, and any other value picks 100008.
                string strJoinConditionString = (_inData.eAcceptCase == 0) ? lowMgr.GetLocale(100009).title : lowMgr.GetLocale(100008).title;
                label_Front.text = strJoinConditionString;
                break;
            case eDrawType.ApplyCondition:
                label_Front.text = lowMgr.GetLocale(100060).title;
                break;
            default:
                break;
        }


        // The emblem child is created on the first SetData and reused afterwards; its layer mask
        // (both emblem layers, no plain background) is set once here, before the setIcon calls
        // that apply it.
        if (scriptEmblemPref == null)
        {
            scriptEmblemPref = UIHelper.CreateChildObject<GuildEmblemPref>(go_EmblemParent, goEmblemPref);
            scriptEmblemPref.setVisibleSpr((int)GuildEmblemFlag.BG_Emblem | (int)GuildEmblemFlag.Emblem);
        }

        // No callback is passed, so clicking the emblem only plays its sound.
        scriptEmblemPref.setIcon(eGUILDICON_TYPE.BACKGROUND, _inData.nBackGround);
        scriptEmblemPref.setIcon(eGUILDICON_TYPE.ICON, _inData.nIcon);

        label_GuildLv.text = string.Format("Lv.{0}",_inData.nLv);
        label_GuildName.text = _inData.strName;
        label_Mastername.text = _inData.strMasterName;
        // Shows current members over the configured maximum, e.g. 12 members and a gmaxmember of
        // 30 give "(12/30)".
        label_CrewCnt.text = string.Format("({0}/{1})",_inData.nMemberCount,Immortal<LowDataMgr>.instance.GetConfigValue("gmaxmember"));
        label_WeekPoint.text = _inData.nWeekScore.ToString("N0");

        label_LvLimit.text = string.Format("Lv.{0}",_inData.nCheckLv);
    }

    public void OnClick_Detail(GameObject go) 
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        if (inData == null) // 오류
        {
            return;
        }

        // Reached only after SetData has stored a row; the detail panel receives that same
        // GuildData object.
        UIMgr.Open("Guild/GuildDetailPanel", _inData);
    }
}
