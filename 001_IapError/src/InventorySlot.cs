/*
 * Draws one inventory cell and handles its input. SetData binds an InventorySlotInData, links it
 * back to this slot and picks the inventory or storage count. SetDraw then hides every decoration
 * and re-enables the ones that fit the item, such as tier frame, grade icon, enchant, blessing,
 * lock and level. Clicks toggle selection unless a long press just fired. Holding longer than 0.5
 * seconds runs a long-press start callback, and the end callback runs on release. Separate methods
 * play an enchant-style effect and message tween and tear them down afterwards.
 */
using UnityEngine;
using System.Collections;

public class InventorySlot : MonoBehaviour {
	public UISprite     sprBG;
	public UISprite     sprEquipIcon;
	public UISprite     sprItemIcon;
	public UISprite     sprSelectLine;
	public UISprite     sprCheckMark;

	public UISprite 	sprTierFrame;
	public UISprite 	TierBack;
	public UISprite 	BlessBack;
	public UISprite 	GradeIcon;
	public UISprite 	sprEquipLock;
    public UISprite     attributionIcon;

	public UILabel      label_Count;
    public UILabel		label_EffectMsg;
	public UILabel 		label_EnchantGrade;
	public UILabel 		label_isBlessing;
	public UILabel      LimitLvLbl;

	public GameObject   goIsMounting;
    public GameObject   effectGroup;
	public GameObject 	center;

	public TweenPosition twEffectPosition;

	/// <summary>
	/// The press and long-press callbacks are replaced on every SetDraw; null leaves that gesture
	/// unhandled.
	/// </summary>
	private System.Action<GameObject>   onPress = null;

	private System.Action<GameObject>   onLongPress_Start = null;
	private System.Action<GameObject>   onLongPress_End = null;

	private InventorySlotInData         m_InData = null;
	/// <summary>
	/// The mounting marker appears only when this is set and the equipment's slot value is
	/// non-zero.
	/// </summary>
	private	bool					    m_bUseEquipMark = false;

    GameObject                          goEffect;
	/// <summary>
	/// Set by LongTouchCheck once the hold passes the threshold; callbackOnClick returns early
	/// while it is true, and the next press down resets it.
	/// </summary>
	bool isLongTouch = false;

	float ftotalTime =  0.0f;

	bool                                m_bUseCheckMark = true;
    /// <summary>
    /// Chooses between inInvenCount and inStorageCount; it must be set before SetData, because the
    /// count is read there.
    /// </summary>
    bool                                m_bUseInvenItemCnt = true;

	/// <summary>
	/// Set from fIconScale in SetData and used as the icon scale, except for item group 14.
	/// </summary>
	Vector3 vDefaultIconScale = Vector3.one;

	public InventorySlotInData InData
	{
		get { return m_InData; }
	}

	public void SetUseEquipMark(bool bUse)
	{
		m_bUseEquipMark = bUse;
	}

    public bool UseInvenItemCnt
    {
        set
        {
            m_bUseInvenItemCnt = value;
        }
        get
        {
            return m_bUseInvenItemCnt;
        }
    }

	/// <summary>
	/// Reads false for an unbound slot or one whose data has neither EquipData nor ItemData,
	/// whatever the stored flag; the setter does nothing when no data is bound.
	/// </summary>
	public bool isSelected {
		get {
			if (m_InData == null || (m_InData.EquipData == null && m_InData.ItemData == null)) {
				return false;
			}
			return m_InData.isSelected;
		}

		set {

			if (m_InData != null) 
			{
				m_InData.isSelected = value;
			}
		}
	}

	/// <summary>
	/// Passing null unbinds the slot, so it is drawn empty; the default fIconScale of 0.9 gives an
	/// icon scale of (0.9, 0.9, 0.9).
	/// </summary>
	public void SetData(InventorySlotInData _ItemData, float fIconScale = 0.9f, bool bUseCheckMark = false, bool bUseBG = true, System.Action<GameObject> onPress = null, System.Action<GameObject> onLongPressStart = null, System.Action<GameObject> onLongPressEnd = null)
	{
		if (_ItemData != null)
		{
			m_InData = _ItemData;
			m_InData.slot = this;
		}
		else
		{
			m_InData = null;
		}

		vDefaultIconScale = new Vector3(fIconScale, fIconScale, fIconScale);

		int nCount = 0;
		if (m_InData != null)
		{
            if (m_bUseInvenItemCnt)
            {
                nCount = m_InData.inInvenCount;
            }
            else
            {
                nCount = m_InData.inStorageCount;
            }
		}

		string strIconName = string.Empty;
		if (m_InData != null)
			strIconName = m_InData.strIconName;

		// The blessing text is refreshed here, but its visibility is decided in SetDraw.
		label_isBlessing.text = Immortal<LowDataMgr>.instance.GetLocale(15010).title;
		SetDraw(strIconName, nCount, bUseCheckMark, bUseBG, onPress, onLongPressStart, onLongPressEnd);
	}

	/// <summary>
	/// Every decoration is hidden first, so a reused slot keeps no marks from its previous item.
	/// </summary>
	public void SetDraw(string iconName, int nCount = 0, bool bUseCheckMark = false, bool bUseBG = true, System.Action<GameObject> onPress = null, System.Action<GameObject> onLongPressStart = null, System.Action<GameObject> onLongPressEnd = null)
	{
		// 장착 표시...
		goIsMounting.gameObject.SetActive(false);

		sprEquipIcon.gameObject.SetActive(false);
		sprItemIcon.gameObject.SetActive(false);

		sprTierFrame.gameObject.SetActive (false);
		GradeIcon.gameObject.SetActive (false);
		label_EnchantGrade.gameObject.SetActive (false);
		label_isBlessing.gameObject.SetActive (false);
		TierBack.gameObject.SetActive (false);
		BlessBack.gameObject.SetActive (false);
		sprEquipLock.gameObject.SetActive (false);
		sprEquipIcon.transform.localPosition = new Vector3 (1f,0f,0f);
		LimitLvLbl.gameObject.SetActive(false);
        attributionIcon.gameObject.SetActive(false);
		var scale = vDefaultIconScale;
		if (m_InData != null) 
		{
			// Item group 14 gets only the tinted TierBack, a fixed 0.7 icon scale and an icon
			// nudged one unit up; no tier frame icon is shown.
			if ((m_InData.getItemGroup == 14)) 
			{
				TierBack.gameObject.SetActive (true);
				TierBack.spriteName = "item_tier_frame_01";
				TierBack.color = UIMgr.GetTierColor (m_InData.Tier);
				TierBack.alpha = 0.7529412f;
				scale = Vector3.one * 0.7f;
				sprEquipIcon.transform.localPosition = new Vector3 (0f, 1f, 0f);
			}
			else if (m_InData.Tier != 0)
			{
				if (m_InData.EquipData != null) 
				{
					TierBack.gameObject.SetActive (true);
					sprTierFrame.gameObject.SetActive (true);
					sprTierFrame.spriteName = UIMgr.GetTierIcon(m_InData.Tier);
					sprTierFrame.MakePixelPerfect ();
					sprTierFrame.transform.localScale = Vector3.one * 0.7f;
					TierBack.spriteName = "item_tier_frame_01";
					TierBack.color = UIMgr.GetTierColor (m_InData.Tier);
					TierBack.alpha = 0.7529412f;
                    attributionIcon.gameObject.SetActive(m_InData.EquipData.EquipmenTable.tradeFlag == 1);
				}
				else if (m_InData.ItemData != null) 
				{
					// tierVisibleType 3 shows a grade sprite named from the tier, 1 or 4 shows the
					// tier frame, and 4 also adds a level label when reqLevel is positive, such as
					// "Lv.30" for reqLevel 30.
					if (m_InData.ItemData.ItemTable.tierVisibleType == 3) 
					{
						GradeIcon.gameObject.SetActive (true);
						GradeIcon.spriteName = "grade_" + m_InData.Tier;
						GradeIcon.MakePixelPerfect ();
					}
					else if (m_InData.ItemData.ItemTable.tierVisibleType == 1 || m_InData.ItemData.ItemTable.tierVisibleType == 4)
					{
						TierBack.gameObject.SetActive (true);
						sprTierFrame.gameObject.SetActive (true);
						sprTierFrame.spriteName = UIMgr.GetTierIcon(m_InData.Tier);
						sprTierFrame.MakePixelPerfect ();
						sprTierFrame.transform.localScale = Vector3.one * 0.7f;
						TierBack.spriteName = "item_tier_frame_01";
						TierBack.color = UIMgr.GetTierColor (m_InData.Tier);
						TierBack.alpha = 0.7529412f;
						if(m_InData.ItemData.ItemTable.tierVisibleType == 4 && m_InData.ItemData.ItemTable.reqLevel>0)
						{
							LimitLvLbl.gameObject.SetActive(true);
							LimitLvLbl.text = "Lv."+m_InData.ItemData.ItemTable.reqLevel;
						}
					}
				}
			}
		}

		// This runs after the tier logic and regardless of tier, so for ItemData the ItemTable
		// tradeFlag decides the attribution icon.
		if (m_InData != null && m_InData.ItemData != null && m_InData.ItemData.ItemTable != null)
		{
			attributionIcon.gameObject.SetActive(m_InData.ItemData.ItemTable.tradeFlag == 1);
		}

		if (!string.IsNullOrEmpty(iconName))
		{
			// Equipment takes precedence over ItemData, and only equipment gets the mounting,
			// lock, blessing and enchant marks.
			if (m_InData.EquipData != null)
			{
				sprEquipIcon.gameObject.SetActive (true);
				sprEquipIcon.spriteName = iconName;
				sprEquipIcon.MakePixelPerfect ();
				sprEquipIcon.transform.localScale = scale;
				if ((int)m_InData.EquipData.eSlot != 0 && m_bUseEquipMark) {
					goIsMounting.gameObject.SetActive (true);
				}
				sprEquipLock.gameObject.SetActive (m_InData.EquipData.isLock);
				// Blessing swaps TierBack to the second frame at full alpha, replacing the 0.75
				// tint alpha set above.
				if (m_InData.EquipData.isBlessing) {
					label_isBlessing.gameObject.SetActive (true);
					TierBack.spriteName = "item_tier_frame_02";
					TierBack.alpha = 1;
					BlessBack.gameObject.SetActive (true);
				}
				// An enchant of 5 is shown as "+5"; 0 or less hides the label.
				if (m_InData.EquipData.nEnchant > 0) {
					label_EnchantGrade.gameObject.SetActive (true);
					label_EnchantGrade.text = string.Format ("+{0}", m_InData.EquipData.nEnchant);
				} else {
					label_EnchantGrade.gameObject.SetActive (false);
				}
			} else if (m_InData.ItemData != null) {
				sprItemIcon.gameObject.SetActive (true);
				sprItemIcon.spriteName = iconName;
				sprItemIcon.MakePixelPerfect ();
				sprItemIcon.transform.localScale = scale;
			}
		}
	
		SetActiveCountLabel(nCount);

		m_bUseCheckMark = bUseCheckMark;
		sprBG.enabled = bUseBG;

		updateSelectline();

		this.onPress = onPress;
		this.onLongPress_Start = onLongPressStart;
		this.onLongPress_End = onLongPressEnd;

		// Listeners are assigned, not added, so binding a slot again does not stack handlers.
		UIEventListener.Get(this.gameObject).onClick = callbackOnClick;
		UIEventListener.Get(this.gameObject).onPress = callbackOnPress;
		UIEventListener.Get(this.gameObject).onDragStart = callbackOnDragStart;
		
	}

    /// <summary>
    /// Shows the count only for non-equipment with a positive count; the N0 format groups
    /// thousands, so 12345 reads as "12,345" where the culture uses commas.
    /// </summary>
    public void SetActiveCountLabel(int nCount = 0)
    {
        if (nCount > 0 && m_InData.EquipData == null)
        {
            label_Count.gameObject.SetActive(true);
            label_Count.text = nCount.ToString("N0");
        }
        else
        {
            label_Count.gameObject.SetActive(false);
        }
    }

	public void updateSelectline()
	{
		// Both the selection line and the check mark need check-mark mode and a selected state.
		sprSelectLine.gameObject.SetActive(m_bUseCheckMark && isSelected);
		sprCheckMark.gameObject.SetActive(m_bUseCheckMark && isSelected);
	}

	public void SetActiveCenter(bool isActive)
	{
		center.SetActive(isActive);
	}

	void callbackOnDragStart(GameObject go)
	{
		// Starting a drag cancels a pending long-press timer, so scrolling a list does not count
		// as a long press.
		StopCoroutine("LongTouchCheck");
	}

	#region OptionMoveEffect
	// 옵션 조정시 플레이 해줄 효과 동작을 정리 정리
	public void StartEffect(string strMessage, int nPlusNum)
	{
		// A null message is shown as an empty label.
		if (strMessage != null) {
			label_EffectMsg.text = strMessage;
		} else {
			label_EffectMsg.text = string.Empty;
		}

		// 플러스에 따라 이펙트 변경하기
		string effectName = string.Empty;
		// nPlusNum of 2 or more picks the ui02 effect, exactly 1 the plain success effect, and 0
		// or less the fail effect.
		if (nPlusNum > 1) {
			effectName = "fx_success_enchant_ui02";
		} else if (nPlusNum > 0) {
			effectName = "fx_success_enchant_ui";
		} else {
			effectName = "fx_fail_enchant_ui";
		}
		// The effect instance comes back through the callback and is kept in goEffect, so EndTween
		// can destroy it.
		Immortal<UIMgr>.instance.GetEffect(effectName, effectGroup.transform, delegate(GameObject effect)
		{
			goEffect = effect;
		});
	}

	public void StartTweenPosition()
	{
		// Shows the message and restarts the tween from its beginning, so repeated calls replay it
		// instead of continuing.
		label_EffectMsg.gameObject.SetActive(true);

		twEffectPosition.ResetToBeginning();
		twEffectPosition.PlayForward();
	}

	public void EndTween()
	{
		// Rewinds the tween, hides the message and destroys any spawned effect, leaving the slot
		// ready for the next StartEffect.
		twEffectPosition.ResetToBeginning();
		label_EffectMsg.gameObject.SetActive(false);
		if (goEffect != null)
		{
			Destroy(goEffect);
		}
		goEffect = null;
	}
	#endregion

    #region InfoView Count Label On/Off

    public void HideCount(bool _hide)
    {
        // This overrides the count rule directly; the next SetDraw applies the normal count rule
        // again.
        label_Count.gameObject.SetActive(!_hide);
    }

    #endregion
	void callbackOnClick(GameObject go)
	{
		// A click that arrives after a long press has fired is swallowed, so the release does not
		// also toggle selection.
		if (isLongTouch) {
			return;
		}

		// Selection is toggled and redrawn before the external handler runs, so the handler sees
		// the new state.
		this.isSelected = !this.isSelected;
		updateSelectline();

		if (this.onPress != null)
		{
			onPress(go);
		}
        
		// These tutorial steps are reported as complete on every click that gets past the
		// long-press guard, whether or not a handler is set.
		Immortal<TutorialMgr>.instance.TutorialComplete(0, 100402);
		Immortal<TutorialMgr>.instance.TutorialComplete(0, 100903);
		Immortal<TutorialMgr>.instance.TutorialComplete(0, 101102);
		Immortal<TutorialMgr>.instance.TutorialComplete(0, 101502);
		Immortal<TutorialMgr>.instance.TutorialComplete(0, 101902);
	}

	void callbackOnPress(GameObject go, bool bState)
	{
		// Slots without equipment or item data ignore presses entirely.
		if (m_InData == null || (m_InData.EquipData == null && m_InData.ItemData == null))
		{
			return;
		}

		// On press down the flag is reset, and the timer is restarted only when a long-press start
		// handler exists; stopping it first keeps two timers from running at once.
		if ( bState == true) {
			isLongTouch = false;
			if ( onLongPress_Start != null ) {
				StopCoroutine("LongTouchCheck");
				StartCoroutine("LongTouchCheck");
			}
			return;
		}

		// On release the timer is stopped, and the end handler is called only if the long press
		// had already fired.
		StopCoroutine("LongTouchCheck");
		if ( bState == false && isLongTouch ) {
			if ( onLongPress_End != null ) {
				onLongPress_End(this.gameObject);
			}
			return;
		}
	}

	/// <summary>
	/// Accumulates frame time and fires once when the total exceeds 0.5 seconds; at 60 frames per
	/// second that takes about 31 frames. The start handler runs before isLongTouch is set, and the
	/// flag then blocks the click that follows release.
	/// </summary>
	IEnumerator LongTouchCheck() {
		ftotalTime = 0f;
		while ( true ) {
			ftotalTime += Time.deltaTime;
			if ( ftotalTime > 0.5f ) {
				if ( onLongPress_Start != null ) {
					onLongPress_Start(this.gameObject);
				}
                isLongTouch = true; // 롱 탭 시 OnClick emit을 막기 위해서 한다
				break;
			}
			yield return null;
		}
	}
}
