/*
 * Edits the guild's join rule and its minimum join level, then sends both to the server after a
 * confirmation. Init builds the level choices from config, from GuildFoundNeedLevel in steps of
 * GuildFoundConditionLevelUnit up to 80. It also tags the two condition labels with ints that are
 * cast to GuildAcceptCaseType. LateInit then preselects the guild's current level and rule from
 * NetData. The dropdown's callback stores the chosen level in nJoinLimitLevel, and the packet
 * sends that field together with _eJoinCondition.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 길드 가입 조건 변경 팝업
/// </summary>
public class GuildJoinConditionChangePopup : UIBasePanel 
{
    // 길드 가입 조건
    public UILabel label_JoinConditionTitle;
    public UILabel label_ConditionImmediatly;
    public UILabel label_Condition_MasterCheck;

    // 가입 Lv 제한
    public UILabel label_LvLimitTitle;
    public GameObject go_CheckSpr_ConditionImmediatly;
    public GameObject go_CheckSpr_Condition_MasterCheck;
    public UIDropDownList DropDownList_LevelLimit;

    public UILabel label_Cancel;
    public UILabel label_Ok;

    public UILabel label_MainTitle;
    public GameObject go_Btn_Cancel;
    public GameObject go_Btn_Ok;
    public GameObject go_Btn_Close;

    /// <summary>
    /// Level strings in dropdown order; an index from the dropdown indexes this list directly.
    /// </summary>
    List<string> list_LevelValue = new List<string>();
    landario.GuildAcceptCaseType _eJoinCondition;
    /// <summary>
    /// Level sent to the server; it is written only by setLimitLevel.
    /// </summary>
    uint nJoinLimitLevel;

    public override void Init()
    {
        base.Init();

        LowDataMgr lowData = Immortal<LowDataMgr>.instance;

        // 버튼 이벤트
        UIEventListener.Get(go_Btn_Ok).onClick = OnClick_Ok;
        UIEventListener.Get(go_Btn_Cancel).onClick = OnClick_Cancel;
        UIEventListener.Get(go_Btn_Close).onClick = OnClick_Cancel;

        label_Ok.text = lowData.GetLocale(70004).title;
        label_Cancel.text = lowData.GetLocale(70005).title;

        // 조건 1
        UIParameter.Get(label_ConditionImmediatly.gameObject).intValue = (int)0;
        // The label itself is the click target. Its int is cast straight to GuildAcceptCaseType,
        // so it must equal that enum's value for the option.
        UIEventListener.Get(label_ConditionImmediatly.gameObject).onClick = OnClick_JoinConditionClick;

        // 조건 2
        UIParameter.Get(label_Condition_MasterCheck.gameObject).intValue = (int)1;
        UIEventListener.Get(label_Condition_MasterCheck.gameObject).onClick = OnClick_JoinConditionClick;

        // 타이틀
        label_MainTitle.text = lowData.GetLocale(100120).title;

        // 가입 조건
        label_JoinConditionTitle.text = lowData.GetLocale(100007).title;

        // 즉시 가입
        label_ConditionImmediatly.text = lowData.GetLocale(100009).title;
        label_Condition_MasterCheck.text = lowData.GetLocale(100008).title;

        // 가입 최소 Lv 
        label_LvLimitTitle.text = lowData.GetLocale(100010).title;

        // 최고레벨
        int MaxLvLimit = 80;
        // 기준값
        int StandardLv = (int)lowData.GetConfigValue("GuildFoundNeedLevel");
        // 기준 오름차순
        int StandardLvUnit = (int)lowData.GetConfigValue("GuildFoundConditionLevelUnit");

        int nLvCnt = 0;
        // Number of steps that fit up to 80. With need 20 and unit 10, (60/10)+1 gives 7 entries,
        // 20..80. With unit 25, (60/25)+1 gives 3 entries (20, 45, 70), and 80 is then appended
        // below.
        nLvCnt = ((MaxLvLimit - StandardLv) / StandardLvUnit) + 1;
        int fLimitLv = 0;

        for (int i = 0; i < nLvCnt; i++)
        {
            fLimitLv = StandardLv + (i * StandardLvUnit);
            
            list_LevelValue.Add(fLimitLv.ToString());
        }

        // 최고레벨 넣기
        if (fLimitLv != MaxLvLimit)
            list_LevelValue.Add(MaxLvLimit.ToString());

        if (DropDownList_LevelLimit != null) 
        {
            // Starts at index 0; each selection calls setLimitLevel with the chosen index.
            DropDownList_LevelLimit.setDropDownList(list_LevelValue, setLimitLevel, 0, true, ObjectPaging.eScrollType.Vertical);
        }
        
        // 초기 선택 지정
        setJoinCondition(landario.GuildAcceptCaseType.Automatic);
    }

    /// <summary>
    /// Passes the guild's current level as text, the same form the list entries use, and then
    /// applies the stored join rule.
    /// </summary>
    public override void LateInit()
    {
        // 초기 선택 지정
        DropDownList_LevelLimit.setSelectItem(Immortal<NetData>.instance._userGuildData.nCheckLv.ToString());

        // 길드정보로부터 가져옴.
        setJoinCondition(Immortal<NetData>.instance._userGuildData.eAcceptCase);
        
    }

    void setLimitLevel(int nIdx)
    {
        // Converts the selected entry back to a number; nIdx must be within list_LevelValue.
        nJoinLimitLevel = uint.Parse(list_LevelValue[nIdx]);
    }

    void OnClick_JoinConditionClick(GameObject go)
    {
        int nValue = UIParameter.Get(go).intValue;
        setJoinCondition((landario.GuildAcceptCaseType)nValue);
    }

    /// <summary>
    /// Stores the rule and shows the matching check mark. Values other than the two handled ones
    /// are stored but leave the check marks unchanged.
    /// </summary>
    void setJoinCondition(landario.GuildAcceptCaseType eState)
    {
        _eJoinCondition = eState;

        switch(eState)
        {
            case  landario.GuildAcceptCaseType.Automatic:
                go_CheckSpr_ConditionImmediatly.SetActive(true);
                go_CheckSpr_Condition_MasterCheck.SetActive(false);
                break;
            case landario.GuildAcceptCaseType.Manual:
                go_CheckSpr_ConditionImmediatly.SetActive(false);
                go_CheckSpr_Condition_MasterCheck.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Fires changeGuildPageState with the create-icon state after a click sound.
    /// </summary>
    void Callback_SelectGuildEmblem(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        Singleton<EventListner>.instance.TriggerEvent("changeGuildPageState", eGUILDPAGESTATE.IconSetting_Create);
    }

    /// <summary>
    /// 처리 한다.
    /// </summary>
    /// <param name="go"></param>
    void OnClick_Ok(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        Debug.Log("CreateBtn Click!!");
        Debug.Log("_eJoinCondition : " + _eJoinCondition);
        Debug.Log("LevelLimit : " + list_LevelValue[DropDownList_LevelLimit.selectItemIdx]);

        NetData _data = Immortal<NetData>.instance;
        LowDataMgr _Low = Immortal<LowDataMgr>.instance;
        
        // 가입 조건 1
        string strCondition = (_eJoinCondition == landario.GuildAcceptCaseType.Automatic) ? _Low.GetLocale(100009).title : _Low.GetLocale(100008).title;
        
        string strMessage = string.Empty;
        // The confirmation text takes the condition title, the chosen rule's text, the level title
        // and the dropdown's currently selected level.
        strMessage = string.Format(_Low.GetLocale(100121).title,
                                        _Low.GetLocale(100007).title,
                                        strCondition,
                                        _Low.GetLocale(100010).title,
                                        list_LevelValue[DropDownList_LevelLimit.selectItemIdx]);

        UIMgr.OpenPopup(string.Empty, strMessage,
            () =>
            {
                SendProtocall_GuildJoinCheckUpdate();
            },
            () => { return; }, string.Empty, string.Empty, false, true);
    }

    /// <summary>
    /// 취소 버튼을 누른다.
    /// </summary>
    /// <param name="go"></param>
    void OnClick_Cancel(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);

        // 창을 닫는다.
        Close();
    }


    /// <summary>
    /// 패킷 보냄
    /// </summary>
    void SendProtocall_GuildJoinCheckUpdate()
    {
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        // Sends the stored level and rule. On error the code is shown and the popup stays open; on
        // success a toast is shown and the popup closes.
        Immortal<MClient>.instance.GuildJoinCheckUpdate(nJoinLimitLevel, _eJoinCondition,
        (message) =>
        {
            // WAIT IND 제거
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup(string.Empty, "길드 가입조건 변경 실패 : " + (message as darkload_common_info.ResError).eError.ToString(), () => { return; }, null, string.Empty, string.Empty, false, true);
                return;
            }
            else
            {
                // 토스트 메시지로 보여준다.
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(100122).title);

                // 창을 닫는다.
                Close();
            }
        });
    }
}
