/*
 * One row of the guild member list, filled by SetData from a NetData.GuildMemberData. Besides
 * position, connection state, level, name and class icon, it shows one score column chosen by an
 * eGUILD_ALIGN value: total points, last login, share of guild raid damage, or weekly points by
 * default. SetActiveDetail stores a flag that SetData reads, so it must be called before SetData
 * to take effect. With the detail button on, the column is forced to last login. Clicks on the row
 * and on the detail button pass this row to the callbacks from the last SetData.
 */
using UnityEngine;
using System;

public class GuildMemberListPref : MonoBehaviour {
    public GameObject go_Center;
    public GameObject go_btnDetail;
    public GameObject go_SelectLine;

    public UILabel label_Connecting;
    public UILabel label_Lv;
    public UILabel label_NickName;
    public UILabel label_PointTitle;
    public UILabel label_PointValue;
    public UILabel label_Position;

	public UISprite spr_CharIcon;

    public NetData.GuildMemberData inData { get { return _memberData; } }

    private NetData.GuildMemberData _memberData;

    private Action<GuildMemberListPref> callback = null;
    private Action<GuildMemberListPref> detailCallback = null;

    /// <summary>
    /// Read by SetData; true forces the score column to LASTTIME.
    /// </summary>
    private bool isActiveDetailBtn = false;

    void Awake() 
    {
        UIEventListener.Get(this.gameObject).onClick = new UIEventListener.VoidDelegate(OnClickThisItem);
        UIEventListener.Get(go_btnDetail).onClick = new UIEventListener.VoidDelegate(OnClickDetailBtn);
    }

    private void OnClickThisItem(GameObject go)
    {
        if (callback != null)
        {
            // Passes the row itself so the handler can read inData or toggle its select line.
            callback(this);
        }
    }

    private void OnClickDetailBtn(GameObject go)
    {
        if (detailCallback != null)
        {
            detailCallback(this);
        }
    }


    /// <summary>
    /// 선택된 형태로 화면에 뿌릴지 설정합니다.
    /// </summary>
    /// <param name="isActive"></param>
    public void SetActiveCenter(bool isActive)
    {
        go_Center.SetActive(isActive);
    }

    /// <summary>
    /// 정보보기 버튼 활성화를 설정합니다.
    /// </summary>
    /// <param name="isActive"></param>
    public void SetActiveDetail(bool isActive)
    {
        go_btnDetail.SetActive(isActive);
        isActiveDetailBtn = isActive;

        // The point title is hidden while the detail button shows, but the value label stays
        // visible.
        label_PointTitle.gameObject.SetActive(!isActive);
    }

    public void SetActiveSelectLine(bool isActive)
    {
        go_SelectLine.SetActive(isActive);
    }

    public void SetData(NetData.GuildMemberData memberData, eGUILD_ALIGN eAlignType, Action<GuildMemberListPref> _callback = null, Action<GuildMemberListPref> _detailCallback = null) 
    {
        // Cleared on every fill so a reused row never carries over a previous selection.
        SetActiveSelectLine(false);


        LowDataMgr lowMgr = Immortal<LowDataMgr>.instance;
        callback = _callback;
        detailCallback = _detailCallback;
        _memberData = memberData;

        label_Position.text = string.Format("[{0}]", UIHelper.GetGuildPositionName(memberData.ePosition));
        // 접속 여부
        label_Connecting.text = memberData.isConnecting ? lowMgr.GetLocale(100051).title : lowMgr.GetLocale(100052).title;

        label_Lv.text = string.Format("Lv.{0}",memberData.nLv);
        label_NickName.text = memberData.strMemberName;

        // Overrides the sort type the caller passed, so rows with the detail button always show
        // last login.
        if (isActiveDetailBtn) 
        {
            eAlignType = eGUILD_ALIGN.LASTTIME;
        }

        // Set from the chosen type before the switch; the RAIDDAMAGE and default cases overwrite
        // it.
        label_PointTitle.text = UIHelper.GetGuildAlignName(eAlignType);
        switch (eAlignType) 
        {
            case eGUILD_ALIGN.TOTALPOINT:
                label_PointValue.text = memberData.nTotalScore.ToString("N0");
                break;
            case eGUILD_ALIGN.LASTTIME:
                // A connected member shows the same connected text as label_Connecting instead of
                // a time.
                if (memberData.isConnecting)
                {
                    label_PointValue.text = lowMgr.GetLocale(100051).title;
                }
                else
                {
                    string strTime = string.Empty;

                    if (!string.IsNullOrEmpty(memberData.strConnectedDate))
                    {
                        // The elapsed seconds from the parsed date to local now go into locale
                        // 100064's format, e.g. a date 3600 seconds ago passes 3600 to
                        // GetTotalSecToString; an empty or null date leaves the value empty.
                        strTime = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100064).title, 
                            UIHelper.GetTotalSecToString((DateTime.Now - DateTime.Parse(memberData.strConnectedDate)).TotalSeconds, true));
                    }
                    
                    label_PointValue.text = strTime;
                }
                break;
            case eGUILD_ALIGN.RAIDDAMAGE:
				label_PointTitle.text = string.Empty;

				double totalDamage = Immortal<NetData>.instance._guildRaidDungeonInfo.GetAllMemberTotalDamage();
				double damagePercent = 0.0;
				// With no recorded damage the share stays 0 and no division takes place.
				if(totalDamage > 0)
				{
					// Share in percent: 250 of a 1000 total gives 25, shown with one decimal as
					// "25.0%" after locale 104005's text.
					damagePercent = ((double)Immortal<NetData>.instance._guildRaidDungeonInfo.GetTotalDamage((uint)memberData.nCuid) / totalDamage) * 100;
				}

				label_PointValue.text = string.Format("{0} {1:N1}%", Immortal<LowDataMgr>.instance.GetLocale(104005).title, damagePercent);
				break;
            default:
                // Every type not listed above, WEEKPOINT included, shows weekly points under the
                // WEEKPOINT title.
                label_PointTitle.text = UIHelper.GetGuildAlignName(eGUILD_ALIGN.WEEKPOINT);
                label_PointValue.text = memberData.nWeekScore.ToString("N0");
                break;
        }

		spr_CharIcon.spriteName = UIHelper.GetClassSymbolName((int)memberData.nCid);
		spr_CharIcon.MakePixelPerfect();
    }
}
