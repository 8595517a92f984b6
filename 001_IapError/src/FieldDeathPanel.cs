/*
 * Runs the death panel shown while the player's leader unit is dead. It offers a return to town, a
 * paid instant revival in one of two currencies, and a free revival in place once a countdown
 * ends. LateInit picks the revival price and the countdown deadline from contest data or stage
 * data, depending on the game mode. A coroutine redraws the countdown and any auto-revival buff
 * time each second. The panel closes after a successful revival, on a "closeDeathPanel" event, or
 * when Update sees that the leader is no longer Dying or End.
 */
using System.Collections;
using System.Text;
using UnityEngine;

using MessageHandler = RecvHandler.MessageHandler;

public class FieldDeathPanel : UIBasePanel
{
    public UILabel label_MainDesc;
    public UILabel label_MainTitle;

    public UILabel label_LimitTime;
    public UILabel label_BtnReturn;
    public GameObject go_BtnReturn;
    public GameObject go_BtnReviveThisPos;

    public UILabel label_AutoRevivalDelay;//자동부활 시간 표시

    /// <summary>
    /// go_BtnRevive, label_RevivePrice and spr_RevivePriceType are indexed in step with _eCostType
    /// and nCostValue. Those two hold two entries each, so these arrays can have at most two
    /// elements.
    /// </summary>
    public GameObject[] go_BtnRevive;
    public UILabel[] label_BtnRevive;
    public UILabel[] label_RevivePrice;
    public UISprite[] spr_RevivePriceType;

    private eCostType[] _eCostType = new eCostType[2]
    {
        eCostType.RUBY, eCostType.DIA
    };

    /// <summary>
    /// These are starting prices for the ruby and diamond revival. LateInit overwrites entry 0 from
    /// data and recomputes entry 1 on every open.
    /// </summary>
    private uint[] nCostValue = new uint[2] { 10, 30 };

    /// <summary>
    /// dtLimitTime is the moment free in-place revival becomes allowed. It drives both the
    /// countdown text and the in-place button's guard.
    /// </summary>
    private System.DateTime dtLimitTime;

    private Coroutine timeCoroutine;
    private string strCurTimeMessageFormat;
    private StringBuilder strBuilder;

    bool isReturnable = true;

    /// <summary>
    /// nAddSec is the countdown length, in seconds, for contest modes (abyss, arena, colosseum).
    /// </summary>
    int nAddSec = 30;


    public FieldDeathPanel() { }

    public override void Init()
    {
        base.Init();

        setStatic();

        UIEventListener.Get(go_BtnReturn).onClick = onClickReturn;
        UIEventListener.Get(go_BtnReviveThisPos).onClick = onClickRevive_ThisPos;


        for (int i = 0; i < go_BtnRevive.Length; i++)
        {
            UIEventListener.Get(go_BtnRevive[i]).onClick = onClickRevive;
            // Each paid revive button stores its array index, which onClickRevive reads back to
            // choose the currency and price.
            UIParameter.Get(go_BtnRevive[i]).intValue = i;
        }
    }

    public override void LateInit()
    {
        base.LateInit();

        isReturnable = true;
        ContestLowData.BaseInfoInfo baseInfo = null;

        // Abyss, arena and colosseum take their price from contest data, and only abyss disables
        // returning to town. In any other mode besides single and open stage, the price and
        // deadline keep whatever values they had before.
        if (G_GameInfo.GameMode == GAME_MODE.ABYSS)
        {
            isReturnable = false;
            baseInfo = Immortal<LowDataMgr>.instance.GetContestInfo(0x65, AbyssState.SelectStageIdx);
        }
        else if (G_GameInfo.GameMode == GAME_MODE.ARENA)
            baseInfo = Immortal<LowDataMgr>.instance.GetContestInfo(0x66);
        else if (G_GameInfo.GameMode == GAME_MODE.COLOSSEUM)
            baseInfo = Immortal<LowDataMgr>.instance.GetContestInfo(0x67);
        else if (G_GameInfo.GameMode == GAME_MODE.SINGLE || G_GameInfo.GameMode == GAME_MODE.OPENSTAGE)
        {
            StageInfoLowData.DataInfo stageInfo = Immortal<LowDataMgr>.instance.GetStageData(Immortal<NetData>.instance.nStageId);
            nCostValue[0] = stageInfo.respawnPrice;
            // respawnTime is divided by 1000 before being added as seconds, so it is read as
            // milliseconds.
            dtLimitTime = System.DateTime.Now.AddSeconds(stageInfo.respawnTime / 1000);

            //자동부활 시간 넘었을경우 뷰 제어
            NetData.StoreBuffData autoRevivalBuff = Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoRevival);
            // The auto-revival label is shown only when the buff has both RemainSec and
            // nUseRemainSec above zero.
            if (autoRevivalBuff.RemainSec > 0 && autoRevivalBuff.nUseRemainSec > 0)
            {
                label_AutoRevivalDelay.gameObject.SetActive(true);
                label_AutoRevivalDelay.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70449).title, UIHelper.GetTotalSecToString(autoRevivalBuff.nUseRemainSec));
            }
            else
            {
                label_AutoRevivalDelay.gameObject.SetActive(false);
            }
        }

        if (baseInfo != null)
        {
            nCostValue[0] = baseInfo.respawnPrice;
            dtLimitTime = System.DateTime.Now.AddSeconds(nAddSec);
        }

        if (isReturnable)
            go_BtnReturn.GetComponent<UISprite>().alpha = 1.0f;
        else
            go_BtnReturn.GetComponent<UISprite>().alpha = 0.25f;

        // The second price is the first times the "EmeraldRevivalValue" config value. For example,
        // a price of 10 with a config value of 3 gives 30.
        nCostValue[1] = nCostValue[0] * Immortal<LowDataMgr>.instance.GetConfigValue("EmeraldRevivalValue");

        for (int i = 0; i < label_RevivePrice.Length; i++)
            label_RevivePrice[i].text = nCostValue[i].ToString("N0");

        gameObject.transform.localPosition = new Vector3(0, 0, -200);

        // Each open starts with in-place revival disabled and the paid buttons enabled, until the
        // countdown passes the deadline.
        SetActiveReviveThisPos(false);

        // Any coroutine left over from an earlier open is stopped first, so only one countdown
        // loop updates the labels.
        if (timeCoroutine != null)
            StopCoroutine(timeCoroutine);
        timeCoroutine = StartCoroutine(updateTime());
    }


    public override PrevReturnType Prev()
    {
        return PrevReturnType.Not;
    }

    #region Extends_Unity
    void Update()
    {
        // With no leader unit there is no state to check, so the panel stays as it is.
        if (Immortal<CharacterMgr>.instance.Leader == null)
        {
            return;
        }

        // As soon as the leader leaves the Dying and End states, for example after a revival, the
        // panel closes itself.
        if (this != null
            && gameObject != null
            && gameObject.activeInHierarchy
            && Immortal<CharacterMgr>.instance.Leader.CurrentState != UnitState.Dying
            && Immortal<CharacterMgr>.instance.Leader.CurrentState != UnitState.End)
        {
            closeDeathPanel(null);
        }
    }

    void OnEnable()
    {
        // The listener is registered while the panel is enabled and removed in OnDisable, so other
        // code can close it through the "closeDeathPanel" event.
        Singleton<EventListner>.instance.RegisterListner("closeDeathPanel", closeDeathPanel);
    }

    void OnDisable()
    {
        Singleton<EventListner>.instance.RemoveEvent("closeDeathPanel", closeDeathPanel);
    }

    #endregion Extends_Unity

    #region Private
    private void setStatic()
    {
        label_MainTitle.text = Immortal<LowDataMgr>.instance.GetLocale(70013).title;
        label_MainDesc.text = Immortal<LowDataMgr>.instance.GetLocale(30052).title;

        label_BtnReturn.text = Immortal<LowDataMgr>.instance.GetLocale(70014).title;

        for (int i = 0; i < label_BtnRevive.Length; i++)
            label_BtnRevive[i].text = Immortal<LowDataMgr>.instance.GetLocale(70015).title;


        for (int i = 0; i < spr_RevivePriceType.Length; i++)
        {
            // The icon for each price comes from the matching _eCostType entry, so the sprite at
            // index 0 shows ruby and the one at index 1 shows diamond.
            spr_RevivePriceType[i].spriteName = UIHelper.GetCostTypeIcon(_eCostType[i]);
            spr_RevivePriceType[i].MakePixelPerfect();
            spr_RevivePriceType[i].transform.localScale = Vector3.one * 0.6f;
        }

        strCurTimeMessageFormat = Immortal<LowDataMgr>.instance.GetLocale(30050).title;
    }

    private IEnumerator updateTime()
    {
        // The buff object is fetched once, and its RemainSec and nUseRemainSec fields are read
        // again on every pass of the loop.
        NetData.StoreBuffData autoRevivalBuff = Immortal<NetData>.instance.GetStoreBuff(eStoreBuffType.Pet, eStoreBuffGroup.AutoRevival);
        strBuilder = new StringBuilder();

        while (true)
        {
            System.TimeSpan ts_RevivalThispos = dtLimitTime - System.DateTime.Now;

            // The remaining seconds use "N0", which rounds, so 12.6 seconds left shows as 13.
            if (ts_RevivalThispos.TotalSeconds >= 0)
            {
                strBuilder.Remove(0, strBuilder.Length);
                label_LimitTime.text = strBuilder.AppendFormat(strCurTimeMessageFormat, ts_RevivalThispos.TotalSeconds.ToString("N0")).ToString();
            }
            else
            {
                label_LimitTime.text = Immortal<LowDataMgr>.instance.GetLocale(30051).title;
                // After the deadline, in-place revival is enabled and the loop ends unless an
                // auto-revival buff still has time left.
                SetActiveReviveThisPos(true);

                if (autoRevivalBuff.RemainSec <= 0)
                {
                    Debug.Log("필드부활 코루틴 삭제");
                    yield break;
                }
            }

            if (autoRevivalBuff.RemainSec > 0)
            {
                // While the buff's use timer is zero or more, its label keeps updating. A negative
                // timer after the deadline ends the loop.
                if (autoRevivalBuff.nUseRemainSec >= 0)
                {
                    if (!label_AutoRevivalDelay.gameObject.activeSelf)
                        label_AutoRevivalDelay.gameObject.SetActive(true);
                    label_AutoRevivalDelay.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70449).title, UIHelper.GetTotalSecToString(autoRevivalBuff.nUseRemainSec));
                }
                else
                {
                    if (ts_RevivalThispos.TotalSeconds < 0)
                    {
                        Debug.Log("필드부활 코루틴 삭제");
                        yield break;
                    }
                }
            }

            // The loop waits one second between passes, so the displayed time steps once per
            // second.
            yield return new WaitForSeconds(1f);
        }
    }

    private void onClickReturn(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        // In abyss mode the button stays clickable but only shows locale message 70277.
        if (!isReturnable)
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70277).title);
            return;
        }
        GoTown();
        closeDeathPanel(null);
    }

    private void GoTown()
    {
        Unit unit = Immortal<CharacterMgr>.instance.Leader;

        if (unit != null)
        {
            // A stunned leader cannot leave, and the whole return is cancelled, including the
            // stage request.
            if (unit.CurrentState == UnitState.Stun)
            {
                Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30053).title);
                return;
            }

            // A leader that is still alive is forced to Idle before the stage change is requested.
            if (!unit.CurrentState.Equals(UnitState.Dying) && !unit.CurrentState.Equals(UnitState.End))
                unit.ChangeState(UnitState.Idle);
        }

        Debug.Log("call in GoTown");

        // The town stage is requested on the server. The scene change runs only when the reply is
        // not a ResError.
        Immortal<MClient>.instance.EnterStage(7001000, landario.StageType.StageType_Town, 0,
               (message) =>
               {
                   if (message is darkload_common_info.ResError)
                   {
                       string msg = UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError);
                       UIMgr.OpenPopup(string.Empty, msg, () => { }, null);
                       return;
                   }
                   else
                   {
                       Immortal<SceneManagerCustom>.instance.EnterStage();
                   }
               }
           );
    }

    private void onClickRevive(GameObject go)
    {
        int selIdx = UIParameter.Get(go).intValue;
        Immortal<SoundHelper>.instance.PlaySound("ui_main");
        Debug.Log("즉시부활 클릭");

        // The price and currency both come from the clicked button's index. If the player lacks
        // enough of that asset, a toast is shown and no request is sent.
        if (!UIHelper.IsEnoughAsset(nCostValue[selIdx], _eCostType[selIdx]))
        {
            Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70067).title);
            return;
        }

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        Immortal<MClient>.instance.Revival(landario.RevivalType.Revival_Cost
            , (landario.CostType)_eCostType[selIdx]
            , (message) =>
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                if (message is darkload_common_info.ResError)
                {
                    UIMgr.OpenPopup(string.Empty, "즉시 부활 실패 : " + ((message as darkload_common_info.ResError).eError).ToString(), () => { }, null);
                    return;
                }
                else
                {
                    closeDeathPanel(null);
                }
            }
        );
    }

    private void onClickRevive_ThisPos(GameObject go)
    {
        // This click is ignored until the countdown deadline has passed, even if the button's
        // collider is enabled.
        if ((dtLimitTime - System.DateTime.Now).TotalMilliseconds >= 0)
        {
            return;
        }

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        Immortal<MClient>.instance.Revival(landario.RevivalType.Revival_Free
            , landario.CostType.COST_FREE
            , (message) =>
            {
                Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

                if (message is darkload_common_info.ResError)
                {
                    UIMgr.OpenPopup(string.Empty, "제자리 부활 실패 : " + ((message as darkload_common_info.ResError).eError).ToString(), () => { }, null);
                    return;
                }
                else
                {
                    closeDeathPanel(null);
                }
            }
        );
    }

    private void closeDeathPanel(object obj)
    {
        // The countdown coroutine is stopped before closing, so it doesn't keep writing to this
        // panel's labels.
        if (timeCoroutine != null)
            StopCoroutine(timeCoroutine);

        timeCoroutine = null;

        Close();
    }

    private void SetActiveReviveThisPos(bool isActive)
    {
        // Free in-place revival and the paid revive buttons are always switched opposite each
        // other. The active side gets full alpha and an enabled collider, and the other side gets
        // 0.25 alpha and a disabled collider.
        if (isActive)
        {
            go_BtnReviveThisPos.GetComponent<UISprite>().alpha = 1.0f;
            go_BtnReviveThisPos.GetComponent<BoxCollider>().enabled = true;

            for (int i = 0; i < go_BtnRevive.Length; i++)
            {
                go_BtnRevive[i].GetComponent<UISprite>().alpha = 0.25f;
                go_BtnRevive[i].GetComponent<BoxCollider>().enabled = false;
            }
        }
        else
        {
            go_BtnReviveThisPos.GetComponent<UISprite>().alpha = 0.25f;
            go_BtnReviveThisPos.GetComponent<BoxCollider>().enabled = false;

            for (int i = 0; i < go_BtnRevive.Length; i++)
            {
                go_BtnRevive[i].GetComponent<UISprite>().alpha = 1.0f;
                go_BtnRevive[i].GetComponent<BoxCollider>().enabled = true;
            }
        }
    }
    #endregion Private
}
