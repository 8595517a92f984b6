/*
 * Shows the conditions that gate a stage's mirror entry and lets the player either pay rubies to
 * open it or enter it. LateInit reads the stage and callbacks from the panel parameters. It loads
 * three required values from the stage table and two progress values for the player.
 * checkCondition then paints each condition row, and refreshBtnState picks the Open or Move
 * button. While the panel is enabled, UpdateMirrorCondition events overwrite one progress value
 * and repaint it. Opening and entering go through server requests, and a successful open repaints
 * the panel and fires a one-shot callback.
 */
using UnityEngine;
using System.Collections.Generic;

public class MirrorConditionPanel : UIBasePanel
{
    /// <summary>
    /// Indexes into Condition_TableValue, Condition_UserValue and the two row lists; Max (3) is the
    /// exact number of values the stage table must supply.
    /// </summary>
    public enum eCondition
    {
        NormalCnt = 0,
        StoryChapter,
        CostValue,
        Max
    }
    /// <summary>
    /// Fixed to rubies: it selects the cost icon and the currency handed to the lack popup,
    /// matching checkCost, which reads the ruby balance.
    /// </summary>
    private eCostType _eCostType = eCostType.RUBY;

    public UILabel label_Title;
    public UILabel label_btn_Open;
    public UILabel label_btn_Move;

    public GameObject go_btn_Close;
    public GameObject go_btn_Open;
    public GameObject go_btn_Move;

    public UILabel label_OpenCostValue;
    public UISprite spr_OpenCostType;

    public UIGrid grid_Condition;
    /// <summary>
    /// One row per condition in eCondition order; getComponentItem collects components by position,
    /// so this array order decides which row each condition paints.
    /// </summary>
    public GameObject[] goConditionItem;
    public UILabel label_MainDesc;

    /// <summary>
    /// Filled with the first UILabel and UISprite under each row; if a row lacks one, later entries
    /// shift down and stop matching their eCondition index.
    /// </summary>
    private List<UILabel> label_Condition;
    private List<UISprite> spr_ConditionCheck;

    /// <summary>
    /// Required values parsed from stageTable.mirrorOpen: kill count, story chapter id and ruby
    /// cost, indexed by eCondition.
    /// </summary>
    private List<uint> Condition_TableValue = new List<uint>();
    /// <summary>
    /// Player progress holds only the kill count and the last cleared story chapter, so its Count
    /// is 2 and it has no CostValue slot.
    /// </summary>
    private List<uint> Condition_UserValue = new List<uint>();

    private uint nStageidx;
    private uint nEnterMonsterIdx;
    private StageInfoLowData.DataInfo stageTable;

    /// <summary>
    /// Comes from the server-side enter check, not from the two painted rows; it alone decides
    /// which button is shown.
    /// </summary>
    private bool _isPass;

    /// <summary>
    /// Optional callbacks from parameters[0] and parameters[3]; the second is cleared after its
    /// first call.
    /// </summary>
    private System.Action lackCostMoveEnd;
    private System.Action MirrorLockCallBack;

    /// <summary>
    /// getComponentItem runs here, so goConditionItem must already be assigned when Init is called.
    /// </summary>
    public override void Init()
    {
        base.Init();

        getComponentItem();

        UIEventListener.Get(go_btn_Close).onClick = (GameObject go) => {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1.0f);
            Close();
        };
        UIEventListener.Get(go_btn_Open).onClick = OnClick_Open;
        UIEventListener.Get(go_btn_Move).onClick = OnClick_Move;

        label_btn_Open.text = Immortal<LowDataMgr>.instance.GetLocale(70155u).title;
        label_btn_Move.text = Immortal<LowDataMgr>.instance.GetLocale(70153u).title;
        label_MainDesc.text = Immortal<LowDataMgr>.instance.GetLocale(79017u).title;
        spr_OpenCostType.spriteName = UIHelper.GetCostTypeIcon(_eCostType);
    }
    /// <summary>
    /// Both lists are cleared and rebuilt each call, so running Init again does not duplicate
    /// entries.
    /// </summary>
    void getComponentItem()
    {
        if (label_Condition == null)
        {
            label_Condition = new List<UILabel>();
        }
        label_Condition.Clear();
        if (spr_ConditionCheck == null)
        {
            spr_ConditionCheck = new List<UISprite>();
        }
        spr_ConditionCheck.Clear();

        UILabel label_ConditionTemp = null;
        UISprite spr_ConditionCheckTemp = null;
        for (int i = 0; i < goConditionItem.Length; ++i)
        {
            label_ConditionTemp = goConditionItem[i].GetComponentInChildren<UILabel>();
            if (label_ConditionTemp != null)
            {
                label_Condition.Add(label_ConditionTemp);
            }

            spr_ConditionCheckTemp = goConditionItem[i].GetComponentInChildren<UISprite>();
            if (spr_ConditionCheckTemp != null)
            {
                spr_ConditionCheck.Add(spr_ConditionCheckTemp);
            }
        }
    }
    /// <summary>
    /// The listener exists only while the panel is enabled, so events sent while it is disabled do
    /// not reach it.
    /// </summary>
    private void OnEnable()
    {
        Singleton<EventListner>.instance.RegisterListner("UpdateMirrorCondition", UpdateMirrorCondition);
    }

    private void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("UpdateMirrorCondition", UpdateMirrorCondition);
    }

    /// <summary>
    /// eConditionType must unbox to int and nValue to uint. Condition_UserValue holds two entries,
    /// so the CostValue index 2 or anything higher returns without repainting, as does any call
    /// before LateInit fills the list. For example, NormalCnt with 7 stores 7 and redraws.
    /// </summary>
    private void UpdateMirrorCondition(object eConditionType, object nValue)
    {
        if (Condition_UserValue == null || Condition_UserValue.Count <= (int)eConditionType)
        {
            return;
        }

        Condition_UserValue[(int)eConditionType] = (uint)nValue;

        checkCondition();
        refreshBtnState();
    }


    public override void LateInit()
    {
        base.LateInit();


        // parameters[0] is the action run after the currency-lack popup finishes; a null entry
        // leaves it null.
        if (parameters.Length > 0)
        {
            lackCostMoveEnd = null;
            if (parameters[0] != null)
            {
                lackCostMoveEnd = (System.Action)parameters[0];
            }
        }

        // parameters[1] must be a boxed uint. Without it, the stage comes from the current game
        // mode's selection, and in any other mode nStageidx keeps its previous value.
        if( parameters.Length > 1 )
        {
            nStageidx = (uint)parameters[1];
        }
        else if (G_GameInfo.GameMode == GAME_MODE.SINGLE)
        {
            nStageidx = SingleGameState.SelectStageIdx;
        }
        else if (G_GameInfo.GameMode == GAME_MODE.OPENSTAGE)
        {
            nStageidx = OpenStageGameState.SelectStageIdx;
        }
        
        LowDataMgr lowDataMgr = Immortal<LowDataMgr>.instance;

        stageTable = Immortal<LowDataMgr>.instance.GetStageData(nStageidx);
        nEnterMonsterIdx = 0;

        // parameters[2] overrides the entry monster; otherwise the first monster of the stage's
        // list, requested with 0 as the second argument, is used.
        if( parameters.Length > 2 )
        {
            nEnterMonsterIdx = (uint)parameters[2];
        }
        else
        {
            var lstMonsterInfo = Immortal<LowDataMgr>.instance.GetMonsterInfoList(nStageidx, 0);
            nEnterMonsterIdx = lstMonsterInfo[0].monsterId;
        }

        MirrorLockCallBack = null;
        // The as cast turns a non-Action value into null instead of throwing.
        if( parameters.Length > 3 && parameters[3] != null)
        {
            MirrorLockCallBack = parameters[3] as System.Action;
        }
        

        // Without stage data nothing below runs, so labels and buttons keep whatever they showed
        // before.
        if( stageTable == null )
        {
            Debug.Log("스테이지 정보없음");
            return;
        }

        label_Title.text = lowDataMgr.GetLocale(70150u).title;

        
        
        // Only an exactly three-entry list is parsed; otherwise Condition_TableValue keeps its
        // earlier contents. uint.Parse throws on a non-numeric entry.
        if( stageTable.mirrorOpen.list.Count == (int)eCondition.Max )
        {
            Condition_TableValue.Clear();
            for (int i = 0; i < stageTable.mirrorOpen.list.Count; ++i)
            {
                Condition_TableValue.Add(uint.Parse(stageTable.mirrorOpen.list[i]));
            }
        }
        else
        {
            Debug.Log("MirrorConditionPanel:: stageTable.mirrorOpen.list.Count != (int)eCondition.Max");
            Debug.Log("stageTable.mirrorOpen.list.Count : " + stageTable.mirrorOpen.list.Count);
            Debug.Log("eCondition.Max : " + (int)eCondition.Max);
        }
        

        // The kill count stays 0 when the stage has no kill record.
        uint killcnt = 0;

        if (Immortal<NetData>.instance._EliteDungeonInfo.dic_MonsterKillInfo.ContainsKey(nStageidx) == true)
        {
            NetData.EliteDungeon_MonsterKillInfo monsterkillinfo = Immortal<NetData>.instance._EliteDungeonInfo.dic_MonsterKillInfo[nStageidx];
            killcnt = monsterkillinfo.nMonsterKillCount;
        }

        uint userStroyChapter = 0;
        userStroyChapter = Immortal<NetData>.instance.nLastClearStoryChapterId;

        // The Add order matters: index 0 is NormalCnt and index 1 is StoryChapter.
        Condition_UserValue.Clear();
        Condition_UserValue.Add(killcnt);
        Condition_UserValue.Add(userStroyChapter);

        checkCondition();

        refreshBtnState();
    }

    /// <summary>
    /// The displayed kill count is capped at the requirement. With 12 kills and a requirement of
    /// 10, the row shows 10 and 10 and is marked clear; with 4 kills it shows 4 and 10 and stays
    /// locked.
    /// </summary>
    void checkCondition()
    {
        LowDataMgr lowDataMgr = Immortal<LowDataMgr>.instance;

        uint nCurCount = 0;
        if (Condition_UserValue[(int)eCondition.NormalCnt] > Condition_TableValue[(int)eCondition.NormalCnt])
            nCurCount = Condition_TableValue[(int)eCondition.NormalCnt];
        else
            nCurCount = Condition_UserValue[(int)eCondition.NormalCnt];

        label_Condition[(int)eCondition.NormalCnt].text = string.Format(lowDataMgr.GetLocale(70151u).title, nCurCount, Condition_TableValue[(int)eCondition.NormalCnt]);

        conditionLock(eCondition.NormalCnt, Condition_UserValue[(int)eCondition.NormalCnt] >= Condition_TableValue[(int)eCondition.NormalCnt]);


        // The story row reads the player's chapter from NetData directly, not from
        // Condition_UserValue. It compares (Group, Array) in order: user 3-1 passes table 2-5
        // because its Group is higher, 2-4 fails against 2-5, and 2-5 passes. A null from either
        // lookup keeps the row locked.
        StoryLowData.StoryInfoInfo userStory = Immortal<LowDataMgr>.instance.GetStoryInfo(Immortal<NetData>.instance.nLastClearStoryChapterId);
        StoryLowData.StoryInfoInfo tableStory = Immortal<LowDataMgr>.instance.GetStoryInfo(Condition_TableValue[(int)eCondition.StoryChapter]);

        // An unknown table chapter leaves the label text unchanged.
        if (tableStory != null)
            label_Condition[(int)eCondition.StoryChapter].text = string.Format(lowDataMgr.GetLocale(70152u).title, tableStory.Group, tableStory.Array);

        bool isPass = false;
        if (userStory != null && tableStory != null)
        {
            if ((userStory.Group > tableStory.Group) || (userStory.Group == tableStory.Group && userStory.Array >= tableStory.Array))
            {
                isPass = true;
            }
        }

        conditionLock(eCondition.StoryChapter, isPass);

        _isPass = Immortal<NetData>.instance._EliteDungeonInfo.checkEnterCondition(nStageidx);

        
    }

    /// <summary>
    /// MakePixelPerfect resets the sprite to its native size, so the clear branch applies the 0.6
    /// scale after it; the lock branch keeps whatever localScale the sprite already had.
    /// </summary>
    void conditionLock(eCondition eCondition, bool isClear)
    {
        if (isClear)
        {
            spr_ConditionCheck[(int)eCondition].spriteName = "n_icon_check_01";
            label_Condition[(int)eCondition].color = Color.white;

            spr_ConditionCheck[(int)eCondition].MakePixelPerfect();
            spr_ConditionCheck[(int)eCondition].transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
        }
        else
        {
            spr_ConditionCheck[(int)eCondition].spriteName = "icon_lock_small_01";
            label_Condition[(int)eCondition].color = Color.gray;

            spr_ConditionCheck[(int)eCondition].MakePixelPerfect();
        }
    }

    

    /// <summary>
    /// Exactly one of Open or Move is active. The cost uses N0 grouping, so 1500 appears as X 1,500
    /// under a culture with comma separators.
    /// </summary>
    void refreshBtnState()
    {
        
        go_btn_Open.SetActive(!_isPass);
        go_btn_Move.SetActive(_isPass);

        if(!_isPass)
        {
            label_OpenCostValue.text = string.Format("X {0}", Condition_TableValue[(int)eCondition.CostValue].ToString("N0"));
        }
    }

    /// <summary>
    /// The uint cost widens to long for the comparison with the balance.
    /// </summary>
    bool checkCost()
    {
        long nRuby = Immortal<NetData>.instance._AssetData.nRuby;
        return (nRuby >= Condition_TableValue[(int)eCondition.CostValue]);
    }
    /// <summary>
    /// When rubies are short, the lack popup's callback runs lackCostMoveEnd and then closes this
    /// panel. Otherwise a confirm popup wraps the server request, and the indicator stays up until
    /// the reply arrives.
    /// </summary>
    void OnClick_Open(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
        Debug.Log("OnClick_Open");

        LowDataMgr lowDataMgr = Immortal<LowDataMgr>.instance;

        if (!checkCost())
        {
            UIMgr.OpenGoodsLackPopup(_eCostType, () =>
            {
                if( lackCostMoveEnd != null )
                {
                    lackCostMoveEnd();
                }
                Close();
            });
            return;
        }

        string strMsg = string.Format(lowDataMgr.GetLocale(70157u).title, Condition_TableValue[(int)eCondition.CostValue].ToString("N0")); 
        UIMgr.OpenPopup(string.Empty, strMsg, () => {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
            Immortal<MClient>.instance.OpenEliteStageByRuby(stageTable.stage, (object message) =>
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                // On failure a hard-coded message popup appears and the panel state is left
                // untouched.
                if (message is darkload_common_info.ResError)
                {
                    UIMgr.OpenPopup(string.Empty, "정예던전 오픈 실패", () => { }, null);
                }
                else
                {
                    // On success the panel repaints from the updated enter check, and
                    // MirrorLockCallBack is nulled after running so it fires once per LateInit.
                    checkCondition();
                    refreshBtnState();

                    if(MirrorLockCallBack != null)
                    {
                        MirrorLockCallBack();
                        MirrorLockCallBack = null;
                    }
                }
            });
        }, () => { });
    }
    void OnClick_Move(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
        Debug.Log("OnClick_Move");
        // Move is only shown when _isPass is true, so this branch just logs and returns.
        if (!_isPass)
        {
            Debug.Log("열어라는 버튼을 눌러야하는데??이게어케눌린거시야?");
            return;
        }

        // A stunned leader blocks entry with a toast. A leader that is neither dying nor ended is
        // forced to Idle before the request, and a missing leader skips both checks.
        Unit leader = Immortal<CharacterMgr>.instance.Leader;
        if (leader != null)
        {
            if (leader.CurrentState == UnitState.Stun)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30053u).title);
                return;
            }

            if (leader.CurrentState != UnitState.Dying && leader.CurrentState != UnitState.End)
            {
                leader.ChangeState(UnitState.Idle);
            }
        }

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        // On error the server's message pops up and the panel stays open. On success
        // SelectStageIdx is set before the GO_GAME action fires, and only then does the panel
        // close.
        Immortal<MClient>.instance.EnterStage(stageTable.stage, landario.StageType.StageType_Single, 0, 0, (object message) => {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            if (message is darkload_common_info.ResError)
            {
                var resError = message as darkload_common_info.ResError;
                string strError = UIHelper.GetNetErrorMessage(resError.eError);
                UIMgr.OpenPopup(string.Empty, strError, () => { }, null);
                return;
            }
            SingleGameState.SelectStageIdx = stageTable.stage;
            Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_GAME);

            Close();
        });
    }
}
