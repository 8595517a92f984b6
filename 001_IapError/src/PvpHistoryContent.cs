/*
 * Row in the PvP history list. It shows whether the local player killed or was killed, plus the
 * opponent's nickname, class icon, guild name and emblem, battle stage and time. A tap on the row
 * may open the revenge panel. Awake sets the fixed title texts and the click handler. Init
 * receives a NetData.PvpHistoryInfo, or no data, which hides the row. UpdateData draws the row
 * from that record. The guild emblem child is created on first need and kept for later Init calls.
 */
using UnityEngine;
using landario;

public class PvpHistoryContent : MonoBehaviour {
    public GameObject NotRevenge;
    public GameObject Center;
    public GameObject GuildEmblemBase;
    public GameObject go_GuildEmblemPref;
    public UILabel ResultLbl;
    public UILabel NickNameTitleLbl;
    public UILabel NickNameLbl;
    public UILabel GuildNameTitleLbl;
    public UILabel GuildNameLbl;
    public UILabel BattleAreaTitleLbl;
    public UILabel BattleAreaLbl;
    public UILabel BattleTimeTitleLbl;
    public UILabel BattleTimeLbl;
    public UISprite ClassIcon;

    GuildEmblemPref emblemSettingResult = null;

    NetData.PvpHistoryInfo PvpHistoryInfo;
    public NetData.PvpHistoryInfo GetPvpHistoryInfo { get { return PvpHistoryInfo; } }

    void Awake()
    {
        NickNameTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70380).title;
        GuildNameTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70381).title;
        BattleAreaTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70382).title;
        BattleTimeTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70383).title;

        // Kill entries only show a message. Death entries that already have a revenge count show
        // another message. Otherwise the revenge panel opens only in OPENSTAGE, SINGLE or TOWN
        // modes, and other modes show a third message.
        UIEventListener.Get(this.gameObject).onClick = delegate(GameObject obj)
        { 
            if(PvpHistoryInfo.eActionType == PvPActionType.PvP_Kill)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70491).title);
                return;
            }
            else
            {
                if (PvpHistoryInfo.nRevengeCnt > 0)
                {
                    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70492).title);
                    return;
                }
                else if (G_GameInfo.GameMode == GAME_MODE.OPENSTAGE || G_GameInfo.GameMode == GAME_MODE.SINGLE || G_GameInfo.GameMode == GAME_MODE.TOWN)
                {
                    // The history record is passed as the revenge panel's parameter.
                    UIMgr.Open("PvpRevengePanel", PvpHistoryInfo);
                }
                else
                {
                    Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70493).title);
                    return;
                }
            }
        };
    }

    public void Init(params object[] _baseData)
    {
        if ((_baseData == null) || (_baseData.Length == 0)) { Center.SetActive(false); }
        else
        {
            Center.SetActive(true);
            if (_baseData.Length > 0) { PvpHistoryInfo = _baseData[0] as NetData.PvpHistoryInfo; }

            UpdateData();
        }
    }

    public void UpdateData()
    {
        if (PvpHistoryInfo != null)
        {
            // Only Kill and Die are handled; any other action type leaves the previous result
            // text, colour and marker.
            switch (PvpHistoryInfo.eActionType)
            {
                case PvPActionType.PvP_Kill:
                    ResultLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70036).title;
                    ResultLbl.color = Color.yellow;
                    NotRevenge.SetActive(false);
                    break;
                case PvPActionType.PvP_Die:
                    ResultLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70037).title;
                    ResultLbl.color = Color.red;
                    // The no-revenge marker shows on deaths with a non-zero revenge count, the
                    // same case the click handler refuses.
                    NotRevenge.SetActive(PvpHistoryInfo.nRevengeCnt != 0);
                    break;
            }
            NickNameLbl.text = PvpHistoryInfo.NickName;
            ClassIcon.spriteName = UIHelper.GetClassIconName ((int)PvpHistoryInfo.Cid);
			ClassIcon.MakePixelPerfect ();
			ClassIcon.transform.localScale = Vector3.one * 0.3f;

            if (!string.IsNullOrEmpty(PvpHistoryInfo.GuildName))
            {
                GuildNameLbl.text = PvpHistoryInfo.GuildName;

                // The emblem is created on the first entry that has a guild; entries without a
                // guild only hide it.
                if (emblemSettingResult == null)
                {
					emblemSettingResult = UIHelper.CreateChildObject <GuildEmblemPref>(this.GuildEmblemBase, this.go_GuildEmblemPref);
					emblemSettingResult.setVisibleSpr(6);
                }

                emblemSettingResult.gameObject.SetActive(true);
                emblemSettingResult.setIcon(eGUILDICON_TYPE.ICON, PvpHistoryInfo.GuildEmblem);
                emblemSettingResult.setIcon(eGUILDICON_TYPE.BACKGROUND, PvpHistoryInfo.GuildBackGround);
            }
            else
            {
                GuildNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(100001).title;

                if (emblemSettingResult != null) { emblemSettingResult.gameObject.SetActive(false); }
            }
            // StageId is used directly as the locale id for the stage name.
            BattleAreaLbl.text = Immortal<LowDataMgr>.instance.GetLocale(PvpHistoryInfo.StageId).title;
            // Month and day are unpadded, while hour and minute are zero-padded to two digits, so
            // 9:07 shows as "09:07".
            BattleTimeLbl.text = string.Format("{0}-{1}-{2} {3:00}:{4:00}", PvpHistoryInfo.BattleTime.Year, PvpHistoryInfo.BattleTime.Month, 
                PvpHistoryInfo.BattleTime.Day, PvpHistoryInfo.BattleTime.Hour, PvpHistoryInfo.BattleTime.Minute );
        }
    }
}
