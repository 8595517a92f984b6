/*
 * Lets the player choose a gold donation in steps of nMinUnit, using minus and plus buttons or a
 * slider drag, and shows the guild reward that amount earns. After a confirmation it hands the
 * amount to a callback set by the caller. Init sets the labels and handlers once and measures the
 * slider background. LateInit works out today's remaining cap and how many pixels one step moves
 * the slider. Each change runs addDonationGold, UpdateSliderBarPosition and refreshValues, in that
 * order. When the cap is used up, a refresh group replaces the normal group; its button asks the
 * server, for a ruby cost, to reset the cap and reruns LateInit on success.
 */
using darkload_common_info;
using landario;
using UnityEngine;

/// <summary>
/// 길드 기부
/// </summary>
public class GuildDonationPopup : UIBasePanel
{
    // 버튼들
    public GameObject go_btn_Ok;
    public GameObject go_btn_Cancel;
    public GameObject go_btn_Close;
    public GameObject go_btn_Refresh;

    public GameObject go_RefreshGroup;
    public GameObject go_NormalGroup;

    public GameObject go_btn_Minuse;
    public GameObject go_btn_Pluse;
    public GameObject go_btn_Slider;

    // 레이블
    public UILabel label_MainTitle;

    public UILabel label_DonationGold_Title;
    public UILabel label_DonationGold_Value;

    public UILabel label_GetValueTitle;
    public UILabel label_GetValueValue;

    public UILabel label_Btn_Cancel;
    public UILabel label_Btn_Ok;

    public UILabel label_MaxDesc;

    public UISprite spr_PriceType;

    public UISprite spr_SliderBG;

    public UILabel label_PriceValue;

    /// <summary>
    /// One step of the donation amount; buttons move the amount by one step and a drag by whole
    /// steps.
    /// </summary>
    int nMinUnit = 10000;
    int nMin_Gold;
    /// <summary>
    /// Remaining donation cap for today, set in LateInit; zero or less means nothing more can be
    /// donated.
    /// </summary>
    int nMax_Gold;
    int nCurrent_Gold;
    int nGetValue;
    /// <summary>
    /// Slider background width in pixels, read once in Init; it is also the largest x the slider
    /// knob may take.
    /// </summary>
    int nBGSize;
    /// <summary>
    /// Pixels per step: background width divided by the number of steps in the cap. For example,
    /// width 300 and cap 170,000 give 17 steps of about 17.6 px. It is the full width when the cap
    /// is exactly one step and 0 when the cap is zero or less, which makes OnDragSlider ignore
    /// drags.
    /// </summary>
    float fSliderMoveRange;

    /// <summary>
    /// Receives the confirmed amount from the confirmation popup; set through setCallback.
    /// </summary>
    System.Action<int> callback_Return;

    /// <summary>
    /// 초기 설정
    /// </summary>
    public override void Init()
    {
        base.Init();

        LowDataMgr lowData = Immortal<LowDataMgr>.instance;

        // 라벨 언어팩 적용
        label_MainTitle.text = lowData.GetLocale(100101).title;
        label_Btn_Ok.text = lowData.GetLocale(70004).title;
        label_Btn_Cancel.text = lowData.GetLocale(70005).title;

        label_DonationGold_Title.text = lowData.GetLocale(100102).title;
        label_GetValueTitle.text = lowData.GetLocale(100105).title;
        label_MaxDesc.text = lowData.GetLocale(100132).title;

        // 아이콘
        spr_PriceType.spriteName = UIHelper.GetCostTypeIcon(eCostType.RUBY);
        // Price shown next to the ruby icon is the cap-refresh cost, formatted with thousands
        // separators.
        label_PriceValue.text = lowData.GetConfigValue("GuildDonationAddcostvalue").ToString("N0");

        // 슬라이더 배경 넓이
        nBGSize = spr_SliderBG.width;

        // 버튼
        UIEventListener.Get(go_btn_Ok).onClick = OnClick_Ok;
        UIEventListener.Get(go_btn_Close).onClick = OnClick_Cancel;
        UIEventListener.Get(go_btn_Cancel).onClick = OnClick_Cancel;
        UIEventListener.Get(go_btn_Refresh).onClick = OnClick_Refresh;
        UIEventListener.Get(go_btn_Minuse).onClick = OnClick_Minuse;
        UIEventListener.Get(go_btn_Pluse).onClick = OnClick_Pluse;

        // 슬라이더
        UIEventListener.Get(go_btn_Slider).onDragStart = OnDragSlider_Start;
        // Drag start clears the accumulated offset; each drag event then turns the accumulated
        // pixels into whole steps.
        UIEventListener.Get(go_btn_Slider).onDrag = OnDragSlider;
    }

    /// <summary>
    /// 변수 및 UI 초기화
    /// </summary>
    public override void LateInit()
    {
        base.LateInit();

        // 기부 수치 초기화
        nCurrent_Gold = 0;

        nMin_Gold = 0;
        // Cap = config maximum, doubled while isDonationRefresh is set, minus what was donated
        // today. For example, 100,000 with the buff gives 200,000, and minus 30,000 gives 170,000.
        // If the panel was opened with a parameter, that value replaces the computed cap entirely.
        nMax_Gold = (int)Immortal<LowDataMgr>.instance.GetConfigValue("GuildDonationMaxGold");

        // 기간 한정 슈퍼길드원 버프
        if (Immortal<NetData>.instance._userGuildMemberData.isDonationRefresh)
            nMax_Gold *= 2;

        // 이미 기부한 양 제외하기
        nMax_Gold -= (int)Immortal<NetData>.instance._userGuildMemberData.nTodayDonation;

        // 오픈 파라미터가 넘어 왔다면...치트로 제한 값 변경하기 위해 한다.
        if (parameters.Length > 0)
            nMax_Gold = (int)parameters[0];

        // 최대치까지 기부했다면 변경 문구보여주기
        if (nMax_Gold <= 0)
        {
            // Cap used up (zero or negative): only the refresh group is visible, and
            // fSliderMoveRange becomes 0 below.
            go_RefreshGroup.SetActive(true);
            go_NormalGroup.SetActive(false);
        }
        else
        {
            go_RefreshGroup.SetActive(false);
            go_NormalGroup.SetActive(true);
        }

        // 슬라이더 움직임의 단위
        if (nMax_Gold <= 0)
            fSliderMoveRange = 0;
        else if (nMax_Gold == nMinUnit)
            fSliderMoveRange = nBGSize;
        else
            fSliderMoveRange = nBGSize / ((float)nMax_Gold / (float)nMinUnit);

        // 라벨 설정
        refreshValues();
    }

    /// <summary>
    /// 콜백 함수 지정
    /// </summary>
    /// <param name="callbackReturn"></param>
    public void setCallback(System.Action<int> callbackReturn)
    {
        // Without a callback, confirming still closes the panel but nobody receives the amount;
        // this panel does not contact the server for the donation itself.
        callback_Return = callbackReturn;
    }

    /// <summary>
    /// 기부 골드 설정
    /// </summary>
    /// <param name="nLv"></param>
    void addDonationGold(int nLv)
    {
        // nLv is a signed step count. The amount is then clamped to 0..nMax_Gold, so with a 25,000
        // cap two plus presses give 20,000 and a third gives 25,000, not 30,000.
        if (nLv != 0)
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        // 기부액 설정
        nCurrent_Gold += (nMinUnit * nLv);

        // Min/Max 값 제한
        if (nCurrent_Gold < 0)
            nCurrent_Gold = 0;
        else if (nCurrent_Gold > nMax_Gold)
            nCurrent_Gold = nMax_Gold;
    }

    /// <summary>
    /// 슬라이더 바 위치 업데이트
    /// </summary>
    /// <param name="nLv"></param>
    void UpdateSliderBarPosition(int nLv)
    {
        // 값을 업데이트 한다.
        Vector3 curPos = go_btn_Slider.transform.localPosition;
        // Moves the knob by the same signed steps. The position is clamped to 0..nBGSize on its
        // own; the amount is clamped separately in addDonationGold.
        curPos.x += (nLv * fSliderMoveRange);

        // 위치 정보를 업데이트
        if (curPos.x < 0)
            curPos.x = 0;
        else if (curPos.x > nBGSize)
            curPos.x = nBGSize;

        go_btn_Slider.transform.localPosition = curPos;
    }

    /// <summary>
    /// 각 텍스트 다시 설정
    /// </summary>
    void refreshValues()
    {
        // 기부 수치
        label_DonationGold_Value.text = nCurrent_Gold.ToString("N0");

        // 획득 수치
        label_GetValueValue.text = ((nCurrent_Gold / nMinUnit) * Immortal<LowDataMgr>.instance.GetConfigValue("GuildDonationGmoney")).ToString("N0");

        // 기부 수치 Red 색상
        if (Immortal<NetData>.instance._AssetData.nGold < nCurrent_Gold)
            label_DonationGold_Value.color = Color.red;
        else
            label_DonationGold_Value.color = Color.white;
    }

    /// <summary>
    /// 확인 버튼 클릭
    /// </summary>
    /// <param name="go"></param>
    void OnClick_Ok(GameObject go)
    {
        // A zero amount is ignored after the click sound, so no popup opens.
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        // 기부 금액이 0이면 패스
        if (nCurrent_Gold <= 0)
            return;

        // Short of gold gives a notice only. Otherwise a confirmation opens, and its OK passes the
        // amount held at that moment to the callback and closes the panel.
        string strMessage = string.Empty;
        // 골드 부족
        if (Immortal<NetData>.instance._AssetData.nGold < nCurrent_Gold)
        {
            strMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100023).title, UIHelper.GetCostTypeName(eCostType.GOLD));
            UIMgr.OpenPopup(string.Empty, strMessage, () => { return; }, null, string.Empty, string.Empty, false, true);
        }
        else
        {
            strMessage = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100133).title, nCurrent_Gold.ToString("N0"));
            UIMgr.OpenPopup(string.Empty, strMessage, () =>
            {
                if (callback_Return != null)
                    // 콜백 호출
                    callback_Return(nCurrent_Gold);

                // 패널 삭제
                Close();
            },
            () => { return; }, string.Empty, string.Empty, false, true);
        }
    }

    /// <summary>
    /// 닫기,취소 버튼 클릭
    /// </summary>
    /// <param name="go"></param>
    void OnClick_Cancel(GameObject go)
    {
        // Closes without calling the callback, so no donation is reported.
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);

        // 패널 삭제
        Close();
    }

    /// <summary>
    /// 기부 최대치 초기화
    /// </summary>
    /// <param name="go"></param>
    void OnClick_Refresh(GameObject go)
    {
        // A second refresh is refused while isDonationRefresh is set. Otherwise the ruby cost is
        // shown first, and the rubies are checked only after the player confirms.
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        // 이미 했으면 에러
        if (Immortal<NetData>.instance._userGuildMemberData.isDonationRefresh)
        {
            UIMgr.OpenPopup(string.Empty, Immortal<LowDataMgr>.instance.GetLocale(100134).title,
                () => { return; }, null, string.Empty, string.Empty, false, true);
        }
        else
        {
            string message = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100106).title,
                Immortal<LowDataMgr>.instance.GetConfigValue("GuildDonationAddcostvalue"), UIHelper.GetCostTypeName(eCostType.RUBY));

            UIMgr.OpenPopup(string.Empty, message, () =>
            {
                if (!UIHelper.IsEnoughAsset(Immortal<LowDataMgr>.instance.GetConfigValue("GuildDonationAddcostvalue"), eCostType.RUBY))
                {
                    // Short of ruby: the lack popup's action fires GuildPanelHide and closes this
                    // panel, and no packet is sent.
                    UIMgr.OpenGoodsLackPopup(eCostType.RUBY, ()=> { Singleton<EventListner>.instance.TriggerEvent("GuildPanelHide", null); Close(); } );
                    return;
                }
                SendProtocall_Refresh();
            },
            () => { return; }, string.Empty, string.Empty, false, true);
        }
    }

    /// <summary>
    /// 빼기 버튼 클릭
    /// </summary>
    /// <param name="go"></param>
    void OnClick_Minuse(GameObject go)
    {
        // Both buttons move one step; amount and knob are updated separately and then the labels
        // are refreshed.
        addDonationGold(-1);

        // 슬라이더 위치 업데이트
        UpdateSliderBarPosition(-1);
        // refreshValues shows the amount and a reward of whole steps times GuildDonationGmoney, so
        // 25,000 counts as 2 steps and the extra 5,000 earns nothing. The amount turns red when it
        // exceeds the player's gold.
        refreshValues();
    }

    /// <summary>
    /// 더하기 버튼 클릭
    /// </summary>
    /// <param name="go"></param>
    void OnClick_Pluse(GameObject go)
    {
        addDonationGold(1);

        // 슬라이더 위치 업데이트
        UpdateSliderBarPosition(1);
        refreshValues();
    }

    /// <summary>
    /// 슬라이더 드레그 시작
    /// </summary>
    float fDeltaX;
    void OnDragSlider_Start(GameObject go)
    {
        // Resets the sub-step remainder carried between drag events.
        fDeltaX = 0;
    }

    /// <summary>
    /// 슬라이더 드레그
    /// </summary>
    /// <param name="go"></param>
    /// <param name="delta"></param>
    void OnDragSlider(GameObject go, Vector2 delta)
    {
        // No steps exist when the cap is used up; returning here also avoids dividing by zero
        // below.
        if (fSliderMoveRange <= 0)
            return;

        fDeltaX += delta.x;
        // Squares are compared so that drags in either direction pass once they exceed one step.
        if ((fDeltaX * fDeltaX) > (fSliderMoveRange * fSliderMoveRange)) // 제곱끼리 비교
        {
            // The cast truncates toward zero, giving whole steps in the drag direction; for
            // example, a 20 px range with -47 px accumulated gives -2.
            addDonationGold((int)(fDeltaX / fSliderMoveRange));

            // 슬라이더 위치 업데이트
            UpdateSliderBarPosition((int)(fDeltaX / fSliderMoveRange));
            // The leftover pixels, -47 - (-2 × 20) = -7, stay in fDeltaX and carry into the next
            // drag event.
            refreshValues();

            // 남은 잔량
            fDeltaX -= ((int)((fDeltaX / fSliderMoveRange))) * fSliderMoveRange;
        }
    }

    /// <summary>
    /// 패킷 - 보너스 재설정
    /// </summary>
    void SendProtocall_Refresh()
    {
        // The wait indicator blocks the UI until the response hides it again.
        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);

        Immortal<MClient>.instance.GuildMaxDonationRefresh((message) =>
        {
            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

            // On error the code is shown and the panel stays as it is; on success LateInit
            // recomputes the cap, groups and labels from NetData.
            if (message is ResError)
            {
                UIMgr.OpenPopup(string.Empty, "기부 에러 : " + (message as ResError).eError.ToString(), () => { return; }, null, string.Empty, string.Empty, false, true);
            }
            else
            {
                // 갱신 한다.
                LateInit();
            }
        });
    }
}
