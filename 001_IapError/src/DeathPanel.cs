/*
 * Shows the death screen with a countdown, a return-to-town button and two paid revive buttons,
 * and closes itself once the leader is no longer dying. LateInit picks the respawn price and
 * deadline from the current game mode's data, sets the prices and starts the countdown coroutine.
 * When the deadline passes, a second coroutine requests a free revival each second while the
 * leader is still dying. The panel also closes on a closeDeathPanel event. Returning to town first
 * leaves the network room, then enters the town stage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class DeathPanel : UIBasePanel
{
    public UILabel label_MainDesc;
    public UILabel label_LimitTime;

    public UILabel label_BtnReturn;
    public GameObject go_BtnReturn;

    /// <summary>
    /// Indexed alongside _eCostType and nCostValue, as are label_RevivePrice and
    /// spr_RevivePriceType, so none of them may hold more than two entries.
    /// </summary>
    public GameObject[] go_BtnRevive;
    public UILabel[] label_BtnRevive;
    public UILabel[] label_RevivePrice;
    public UISprite[] spr_RevivePriceType;

    /// <summary>
    /// The countdown deadline. A mode that sets none keeps the earlier value, and on first use that
    /// is DateTime's default, which ends the countdown at once.
    /// </summary>
    DateTime dtLimitTime;
    Coroutine timeCoroutine;

    private eCostType[] _eCostType = new eCostType[2] { eCostType.RUBY, eCostType.DIA };
    /// <summary>
    /// Index 0 is the ruby price and index 1 the dia price. LateInit overwrites index 1 every time
    /// but index 0 only when the mode supplies data, so other modes keep the last value.
    /// </summary>
    uint[] nCostValue = new uint[2] { 10, 30 };

    bool isReturnable = true;

    string strCurTimeMessageFormat;
    StringBuilder strBuilder;

    public override void Init()
    {
        base.Init();

        setStatic();

        UIEventListener.Get(go_BtnReturn).onClick = onClickReturn;
        for (int i = 0; i < go_BtnRevive.Length; ++i)
        {
            UIEventListener.Get(go_BtnRevive[i]).onClick = onClickRevive;
            // Stores each button's index so onClickRevive can pick the matching cost type and
            // price.
            UIParameter.Get(go_BtnRevive[i]).intValue = i;
        }
    }

    public override void LateInit()
    {
        base.LateInit();

        // Reset on each opening; only Abyss and Blizzard Field turn it off.
        isReturnable = true;
        ContestLowData.BaseInfoInfo ContestInfo = null;
        if (G_GameInfo.GameMode == GAME_MODE.ABYSS)
        {
            isReturnable = false;
            ContestInfo = Immortal<LowDataMgr>.instance.GetContestInfo((short)eContestType.Abyss, AbyssState.SelectStageIdx);
        }
        else if (G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD)
        {
            isReturnable = false;
            ContestInfo = Immortal<LowDataMgr>.instance.GetContestInfo((short)eContestType.BFD, BlizzardFieldGameState.SelectStageIdx);
        }
        else if (G_GameInfo.GameMode == GAME_MODE.ARENA)
            ContestInfo = Immortal<LowDataMgr>.instance.GetContestInfo((short)eContestType.Arena);
        else if (G_GameInfo.GameMode == GAME_MODE.COLOSSEUM)
            ContestInfo = Immortal<LowDataMgr>.instance.GetContestInfo((short)eContestType.Colosseum);
        else if (G_GameInfo.GameMode == GAME_MODE.GUILD_RAID)
        {
            ContentsLowData.GuildraidInfo idInfo = Immortal<LowDataMgr>.instance.GetGuildRaidInfo_BossID(Immortal<NetData>.instance._guildRaidDungeonInfo.MonsterId);
            if (idInfo != null)
            {
                nCostValue[0] = idInfo.respawnPrice;
                // respawnTime is treated as milliseconds and one second is added: 10000 gives a
                // deadline 11 seconds from now.
                dtLimitTime = DateTime.Now.AddSeconds(idInfo.respawnTime / 1000f + 1f);
            }
        }
        else if (G_GameInfo.GameMode == GAME_MODE.WORLD_BOSS)
        {
            ContentsLowData.WorldBossRaidInfo worldBossInfo = Immortal<LowDataMgr>.instance.GetWorldBossInfo_Level(Immortal<NetData>.instance.MainUnit.nLv);
            if (worldBossInfo != null)
            {
                nCostValue[0] = worldBossInfo.respawnPrice;
                dtLimitTime = DateTime.Now.AddSeconds(worldBossInfo.respawnTime / 1000f + 1f);
            }
        }



        // Contest modes set ContestInfo above; guild raid and world boss have already set the
        // price and deadline themselves.
        if (ContestInfo != null)
        {
            nCostValue[0] = ContestInfo.respawnPrice;
            dtLimitTime = DateTime.Now.AddSeconds(ContestInfo.respawnTime / 1000f + 1f);
        }

        // The dimmed button stays clickable; onClickReturn shows a toast instead of returning.
        if (isReturnable)
            go_BtnReturn.GetComponent<UISprite>().alpha = 1f;
        else
            go_BtnReturn.GetComponent<UISprite>().alpha = 0.25f;

        // The second price comes from the first: a first price of 10 and a config value of 3 give
        // 30.
        nCostValue[1] = nCostValue[0] * Immortal<LowDataMgr>.instance.GetConfigValue("EmeraldRevivalValue");

        for (int i = 0; i < label_RevivePrice.Length; ++i)
            label_RevivePrice[i].text = nCostValue[i].ToString("N0");

        gameObject.transform.localPosition = new Vector3(0f, 0f, -200f);

        // Stops a countdown left from an earlier opening so two never update the label together.
        if(timeCoroutine != null)
            StopCoroutine(timeCoroutine);
        
        timeCoroutine = StartCoroutine(updateTime());

        SetBtnPosition();
    }

    public override PrevReturnType Prev()
    {
        return PrevReturnType.Not;
    }

    /// <summary>
    /// 길드레이드 일 때는 로비로 돌아가지 못한다.
    /// </summary>
    void SetBtnPosition()
    {
        if(G_GameInfo.GameMode == GAME_MODE.GUILD_RAID)
        {
            go_BtnReturn.SetActive(false);
            // With the return button hidden, the two revive buttons sit symmetrically at x -80 and
            // 80.
            go_BtnRevive[0].transform.localPosition = new Vector3(-80, -65, 0);
            go_BtnRevive[1].transform.localPosition = new Vector3(80, -65, 0);
        }
        else
        {
            go_BtnReturn.SetActive(true);
            go_BtnRevive[0].transform.localPosition = new Vector3(5, -65, 0);
            go_BtnRevive[1].transform.localPosition = new Vector3(155, -65, 0);
        }
    }

    private void Update()
    {
        if (Immortal<CharacterMgr>.instance.Leader == null)
        {
            return;
        }

        if (this != null && gameObject != null && gameObject.activeInHierarchy == true)
        {
            // Any leader state other than Dying or End closes the panel while it is active.
            if (Immortal<CharacterMgr>.instance.Leader.CurrentState != UnitState.Dying &&
                Immortal<CharacterMgr>.instance.Leader.CurrentState != UnitState.End)
            {
                closeDeathPanel(null);
            }
        }
    }

    void OnEnable()
    {
        // Registered while enabled and removed in OnDisable with the same handler, so other code
        // can close the panel through the event.
        Singleton<EventListner>.instance.RegisterListner("closeDeathPanel", closeDeathPanel);
    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("closeDeathPanel", closeDeathPanel);
    }

    void setStatic()
    {
        label_MainDesc.text = Immortal<LowDataMgr>.instance.GetLocale(70013).title;
        label_BtnReturn.text = Immortal<LowDataMgr>.instance.GetLocale(70014).title;

        for (int i = 0; i < label_BtnRevive.Length; ++i)
            label_BtnRevive[i].text = Immortal<LowDataMgr>.instance.GetLocale(70015).title;

        for (int i = 0; i < spr_RevivePriceType.Length; ++i)
        {
            spr_RevivePriceType[i].spriteName = UIHelper.GetCostTypeIcon(_eCostType[i]);
            spr_RevivePriceType[i].MakePixelPerfect();
            spr_RevivePriceType[i].transform.localScale = Vector3.one * 0.6f;
        }

        strCurTimeMessageFormat = Immortal<LowDataMgr>.instance.GetLocale(70016).title;
    }

    IEnumerator updateTime()
    {
        strBuilder = new StringBuilder();
        // With 10.6 seconds left the label shows 11, since N0 rounds; the loop ends once the
        // deadline has passed.
        while ((dtLimitTime - DateTime.Now).TotalSeconds >= 0)
        {
            // Clears the reused builder before formatting so each tick shows only the current
            // text.
            strBuilder.Remove(0,strBuilder.Length);
            label_LimitTime.text = strBuilder.AppendFormat(strCurTimeMessageFormat, (dtLimitTime - DateTime.Now).TotalSeconds.ToString("N0")).ToString();
            yield return new WaitForSeconds(1.0f);
        }

        // Started without being stored in timeCoroutine, so closeDeathPanel does not stop it; it
        // ends itself when the leader leaves Dying.
        StartCoroutine(RevivalUpdate());
    }

    IEnumerator RevivalUpdate()
    {
        while (true)
        {
            // Requests a free revival every second until the leader's state is no longer Dying.
            if (Immortal<CharacterMgr>.instance.Leader.CurrentState == UnitState.Dying)
                Immortal<MClient>.instance.Revival(landario.RevivalType.Revival_Free, landario.CostType.Ruby);
            else
                yield break;

            yield return new WaitForSeconds(1.0f);
        }
    }

    private void onClickReturn(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        if (isReturnable == false)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70277).title);
            return;
        }

        // Leaves the current network room first; town entry and closing run only after a reply
        // that is not an error.
        Immortal<MClient>.instance.LeaveNetworkRoom((object message) =>
        {
            if (message is darkload_common_info.ResError)
            {
                UIMgr.OpenPopup("에러", "서버 에러 발생", () => { });
                return;
            }

            GoTown();
            closeDeathPanel(null);
        });
    }

    void GoTown()
    {
        Unit leader = Immortal<CharacterMgr>.instance.Leader;
        if (leader != null)
        {
            // A stunned leader blocks the return with a toast and no stage request.
            if (leader.CurrentState == UnitState.Stun)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30053).title);

                return;
            }
            else if (leader.CurrentState != UnitState.Dying && leader.CurrentState != UnitState.End)
            {
                // A leader that is neither dying nor ended is reset to Idle before the stage
                // change.
                leader.ChangeState(UnitState.Idle);
            }
        }

        // Requests the town stage; the scene changes only when the reply is not an error.
        Immortal<MClient>.instance.EnterStage(7001000, landario.StageType.StageType_Town, 0, (object message) =>
        {
            if (message is darkload_common_info.ResError)
            {
                string strError = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                UIMgr.OpenPopup(string.Empty, strError, () => { });
            }
            else
            {
                Immortal<SceneManagerCustom>.instance.EnterStage(null);
            }
        });
    }

    private void onClickRevive(GameObject go)
    {
        // The index stored in Init selects both the price and the cost type.
        int selectType = UIParameter.Get(go).intValue;

        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        Debug.Log("즉시부활 클릭");

        // 원하는 재화가 없다. 해서 반환
        if (UIHelper.IsEnoughAsset(nCostValue[selectType], _eCostType[selectType]) == false)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70067).title);
            return;
        }

        // Nothing is deducted or closed here; the panel closes through Update or the
        // closeDeathPanel event once the leader's state changes.
        Immortal<MClient>.instance.Revival(landario.RevivalType.Revival_Cost, (landario.CostType)_eCostType[selectType]);

    }

    /// <summary>
    /// Stops the countdown before closing; obj is ignored, and the same method serves as the event
    /// handler.
    /// </summary>
    void closeDeathPanel(object obj)
    {
        if (timeCoroutine != null)
            StopCoroutine(timeCoroutine);
        timeCoroutine = null;

        Close();
    }
}
