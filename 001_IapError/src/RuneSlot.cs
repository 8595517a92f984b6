/*
 * A rune grid slot that shows a rune icon with a tier-coloured backing, a frame, a lock overlay
 * and select or centre markers, and passes clicks to a caller-supplied callback. Both setData
 * overloads reset the tier backings, the lock and the stored rune first. The RuneItemData overload
 * falls back to the table-index overload with index 0 when given null, and that overload clears
 * the slot. setActiveTweenAlpha restarts the alpha tween. It also creates a UI effect once, shows
 * it again on later calls and destroys it when switched off.
 */
using System;
using UnityEngine;

/// <summary>
/// 룬 Grid에서 각각의 장착영역을 나타내는 곳의 Slot 컴포넌트
/// </summary>
public class RuneSlot : MonoBehaviour {
    public GameObject goCenter;             // 룬 그리드 상에서 중앙을 나타내는 기준이 되는 오브젝트.
    public GameObject goSelect;             // Drag시 선택된 목표 슬롯을 암시해 주는 이펙트 오브젝트.
    /// <summary>
    /// Turned on and replayed by setActiveTweenAlpha; the slot effect is parented to this tween's
    /// transform.
    /// </summary>
    public TweenAlpha twAlpha;
    public UISprite sprIconBG;
    public UISprite sprIconFrame;
    public UISprite sprIcon;
    public UISprite sprLockSpr;
    /// <summary>
    /// Shown only by setLock when the slot is locked and not free.
    /// </summary>
    public GameObject goPriceSlotLock;
    public UISprite sprTierBack_Circle;     // 티어에 따른 색상값이 있는 아이콘
    public UISprite sprTierBack_Quard;      // 티어에 따른 색상값이 있는 아이콘
    public UILabel label_TierName;          // 티어 표시 라벨
    /// <summary>
    /// Set only by the RuneItemData overload of setData; the index overload sets it to null, so
    /// RuneData is null for empty or index-only slots.
    /// </summary>
    private NetData.RuneItemData m_RuneData;
    public NetData.RuneItemData RuneData {
        get {
            return m_RuneData;
        }
    }

    /// <summary>
    /// Receives the effect through the GetEffect callback; it is reactivated on later activations
    /// and destroyed and nulled on deactivation.
    /// </summary>
    private GameObject RuneSlotEffect;
    private void Awake()
    {
        // Clicks are forwarded to selectCallback, so a slot with no callback set ignores clicks.
        UIEventListener.Get(this.gameObject).onClick = onclickThisItem;
    }

    private Action<GameObject> selectCallback;
    private bool _isLock = false;
    public bool isLock {
        get {
            return _isLock;
        }
    }

    /// <summary>
    /// The callback is stored and the tier backings and lock are cleared before the null check, so
    /// a reused slot drops its old state even on the empty path.
    /// </summary>
    public void setData(NetData.RuneItemData RuneData, bool useBG, bool useFrame, bool isFreeSlot = true, Action<GameObject> onclickCallback = null)
    {
        setCallback(onclickCallback);
        sprTierBack_Circle.gameObject.SetActive(false);
        sprTierBack_Quard.gameObject.SetActive(false);
        setLock(false);

        if (RuneData == null)
        {
            // Index 0 hides the icon, clears m_RuneData and sets the frame, so this path needs no
            // setFrameIcon of its own.
            setData(0, useBG, useFrame, isFreeSlot);
            return;
        }

        sprIconBG.gameObject.SetActive(useBG);
        sprIconFrame.gameObject.SetActive(useFrame);
        m_RuneData = RuneData;
        sprIcon.gameObject.SetActive(true);
        sprIcon.spriteName = m_RuneData.RuneTable.icon;
        sprIcon.MakePixelPerfect();
        // The locale entry's title is used as a format string with the tier as its argument.
        label_TierName.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70112).title, m_RuneData.RuneTable.itemTier);

        // With a background the tier is shown on the square frame, otherwise on the circular glow;
        // both take the same tier colour.
        if (useBG)
        {
            sprTierBack_Quard.gameObject.SetActive(true);
            sprTierBack_Quard.spriteName = "item_tier_frame_01";
            sprTierBack_Quard.color = UIMgr.GetTierColor(m_RuneData.RuneTable.itemTier);
        }
        else
        {
            sprTierBack_Circle.gameObject.SetActive(true);
            sprTierBack_Circle.spriteName = "rune_slot_glow";
            sprTierBack_Circle.color = UIMgr.GetTierColor(m_RuneData.RuneTable.itemTier);
        }
        setFrameIcon(isFreeSlot);
    }

    public void setData(UInt32 nIdx, bool useBG = false, bool useFrame = false, bool isFreeSlot = true)
    {
        sprIconBG.gameObject.SetActive(useBG);
        sprIconFrame.gameObject.SetActive(useFrame);

        setFrameIcon(isFreeSlot);

        sprTierBack_Circle.gameObject.SetActive(false);
        sprTierBack_Quard.gameObject.SetActive(false);
        setLock(false);
        m_RuneData = null;

        // Index 0 means an empty slot. A nonzero index with no RuneInfo leaves the icon and tier
        // label as they were.
        if (nIdx != 0) {
            ItemLowData.RuneInfo info = Immortal<LowDataMgr>.instance.GetRuneInfo(nIdx);
            if (info != null) {
                sprIcon.gameObject.SetActive(true);
                sprIcon.spriteName = info.icon;
                sprIcon.MakePixelPerfect();
                label_TierName.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70112).title, info.itemTier);

                if (useBG) {
                    sprTierBack_Quard.gameObject.SetActive(true);
                    sprTierBack_Quard.spriteName = "item_tier_frame_01";
                    sprTierBack_Quard.color = UIMgr.GetTierColor(info.itemTier);
                } else {
                    sprTierBack_Circle.gameObject.SetActive(true);
                    sprTierBack_Circle.spriteName = "rune_slot_glow";
                    sprTierBack_Circle.color= UIMgr.GetTierColor(info.itemTier);
                }
            }
        }
        else {
            sprIcon.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Free slots get the "rune_slot" frame and all others get "hc_rune_slot".
    /// </summary>
    public void setFrameIcon(bool isFreeSlot)
    {
        if (isFreeSlot)
        {
            setFrameIcon("rune_slot");
        }
        else
        {
            setFrameIcon("hc_rune_slot");
        }
    }

    public void setFrameIcon(string strFrameName)
    {
        sprIconFrame.spriteName = strFrameName;
        sprIconFrame.MakePixelPerfect();
    }

    public void setBGScale(float fBGScale)
    {
        // The two-argument Vector3 sets z to 0, so setBGScale(1.2f) gives a local scale of (1.2,
        // 1.2, 0).
        sprIconBG.transform.localScale = new Vector3(fBGScale, fBGScale);
    }

    public void setCallback(Action<GameObject> onclickCallback)
    {
        selectCallback = onclickCallback;
    }

    /// <summary>
    /// setLock(true, false) shows both the lock sprite and the price lock, setLock(true) shows only
    /// the lock sprite, and setLock(false) hides both.
    /// </summary>
    public void setLock(bool isLockSlot, bool isFree = true)
    {
        _isLock = isLockSlot;
        sprLockSpr.gameObject.SetActive(_isLock);

        if (_isLock && !isFree)
        {
            goPriceSlotLock.SetActive(true);
        }
        else
        {
            goPriceSlotLock.SetActive(false);
        }
    }

    public void setActiveCenter(bool isActive)
    {
        // Toggling the centre marker in either direction also hides the selection mark.
        goCenter.SetActive(isActive);
        setActiveSelectMark(false);
    }

    public void setActiveSelectMark(bool isActive)
    {
        goSelect.SetActive(isActive);
    }

    /// <summary>
    /// On activation the tween restarts from its beginning. The effect is requested only while none
    /// is held; otherwise the held one is shown again.
    /// </summary>
    public void setActiveTweenAlpha(bool isActive) {
        twAlpha.gameObject.SetActive(isActive);
        if (isActive)
        {
            twAlpha.ResetToBeginning();
            twAlpha.PlayForward();
        }

        if (isActive)
        {
            if (RuneSlotEffect == null)
            {
                Immortal<UIMgr>.instance.GetEffect("fx_circle_bigout_ui", twAlpha.transform, (GameObject effect) => {
                    RuneSlotEffect = effect;
                }, 5.0f, -1, -1, 5);
            }
            else
            {
                RuneSlotEffect.SetActive(true);
            }
        }
        else if (RuneSlotEffect != null)
        {
            Destroy(RuneSlotEffect);
            RuneSlotEffect = null;
        }
    }

    private void onclickThisItem(GameObject go)
    {
        if (selectCallback != null) {
            selectCallback(go);
        }
    }
}
