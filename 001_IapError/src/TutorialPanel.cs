/*
 * Drives a tutorial overlay that shows one mode at a time: an NPC dialogue sequence, a paged point
 * guide over highlighted regions, a single pointed message, or a highlighted touch area, with an
 * optional direction arrow on top. Each public Set method first calls AllHide to reset the layers,
 * then fills in its content and, when OpenEvent is set, fades the panel in. Dialogue and guide
 * modes share ListMessage and MessageIdx. Click handlers wired in Awake either advance the index
 * or, at the last entry, clear IsMessage and invoke ClickCB once. AllHide reads ThisPanel, which
 * Awake assigns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorialPanel : MonoBehaviour
{
	public GameObject ArrowSprite;
	public GameObject NotTouchPanel;
	public GameObject BlockSprite;
	public GameObject TopAnchor;
	public UISprite TouchBackSprite;
	public UISprite TouchSprite;
	public UISprite LabelBackSprite;
	public UISprite GuideLabelBackSprite;
	public UILabel InfoLabel;
	public UILabel GuideInfoLabel;
	public GameObject NpcMessageBase;
	public GameObject GuideBase;
	public GameObject PointGroupBase;
	public GameObject SkipBtn;
	public GameObject NextBackBtn;
	public GameObject NextBtn;
	public GameObject PrevBtn;
	public GameObject GuideEndBtn;
	public GameObject TutorialSkipBtn;
	public GameObject[] NpcGroup;
	public GameObject[] MyUnitGroup;
	public UILabel DescLbl;
	public UILabel NpcNameLbl;

	/// <summary>
	/// Entries for the current dialogue or guide, set by SetNpcMessage or SetPointGuide and indexed
	/// by MessageIdx.
	/// </summary>
	List<LocaleLowData.TutorialDialogInfo>		ListMessage;
	int											MessageIdx;			// 메세지 이야기할 때
	bool										IsMessage;			// 메세지 이야기 중인가 아닌가

	public UISprite[] PointGroup;
	/// <summary>
	/// Per-page guide layout read at MessageIdx by SetGuide, so each list needs at least as many
	/// entries as ListMessage.
	/// </summary>
	List<Vector2>								pointGuideViewPos;
	List<Vector2>								pointGuideViewSize;
	List<Vector2>								pointGuidePos;

	/// <summary>
	/// Runs once when a dialogue or guide ends or is skipped, then is cleared so a later click
	/// cannot fire it again.
	/// </summary>
	public System.Action ClickCB;

	private UIPanel ThisPanel;

	/// <summary>
	/// When true, the next Set call fades the panel in; OpenEventUpdate clears it, so each
	/// ResetOpenEvent yields one fade.
	/// </summary>
	public bool OpenEvent = false;

	GameObject GuideEndBtnEffect = null;

	void Awake()
	{
		ThisPanel = GetComponent<UIPanel>();

		// Button captions are looked up from locale entries by id.
		TutorialSkipBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70187u).title;
		SkipBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70188u).title;
		GuideEndBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70189u).title;
		NextBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70193u).title;

		// The panel starts with every layer hidden until a Set method is called.
		AllHide();

		UIEventListener.Get(TutorialSkipBtn).onClick = (go) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);
			Immortal<TutorialMgr>.instance.TutorialSkip();
		};

		// Taps advance the dialogue while entries remain: with Count 3 the index goes 0 to 1 to 2,
		// and the third tap ends the sequence and fires ClickCB.
		UIEventListener.Get(BlockSprite).onClick = (go) =>
		{
			if (!IsMessage)
				return;
			
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

			if (IsMessage && ListMessage.Count - 1 > MessageIdx)
			{
				// 계속 이야기한다
				MessageIdx++;
				SetMessage();
			}
			else
			{
				IsMessage = false;
				if (ClickCB != null)
					ClickCB();
				ClickCB = null;
			}
		};

		// Mirrors the block handler, so tapping the highlighted touch area also advances or
		// finishes.
		UIEventListener.Get(TouchSprite.gameObject).onClick = (go) =>
		{
			if (!IsMessage)
				return;

			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

			if (IsMessage && ListMessage.Count - 1 > MessageIdx)
			{
				// 계속 이야기한다
				MessageIdx++;
				SetMessage();
			}
			else
			{
				IsMessage = false;
				if (ClickCB != null)
					ClickCB();
				ClickCB = null;
			}
		};

		// Skip finishes the sequence at once, whatever entries remain.
		UIEventListener.Get(SkipBtn).onClick = (go) =>
		{
			if (!IsMessage)
				return;

			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

			IsMessage = false;
			if (ClickCB != null)
				ClickCB();
			ClickCB = null;
		};

		// With Count 3 at index 2, the index becomes 3 and is reset to 2, so nothing is redrawn or
		// broadcast. Otherwise the new page is drawn and its index is sent as
		// OnSelectDungeonTabMove.
		UIEventListener.Get(NextBtn).onClick = (go) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

			MessageIdx++;
			if (ListMessage.Count <= MessageIdx)
			{
				MessageIdx = ListMessage.Count - 1;
				return;
			}
			SetGuide();
			Singleton<EventListner>.instance.TriggerEvent("OnSelectDungeonTabMove", MessageIdx);
		};

		// Clamps at the first page but, unlike Next, still redraws and broadcasts when already at
		// page 0.
		UIEventListener.Get(PrevBtn).onClick = (go) =>
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);

			MessageIdx--;
			if (MessageIdx < 0)
				MessageIdx = 0;
			SetGuide();
			Singleton<EventListner>.instance.TriggerEvent("OnSelectDungeonTabMove", MessageIdx);
		};

		// For two specific tutorial indices an extra event is raised before the guide finishes.
		UIEventListener.Get(GuideEndBtn).onClick = (go) =>
		{
			if (!IsMessage)
				return;

			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1);
			if (Immortal<TutorialMgr>.instance.NowTutorialIdx == 80002005)
			{
				Singleton<EventListner>.instance.TriggerEvent("OnQuestDirectWarpBtn", null);
			}
			else if (Immortal<TutorialMgr>.instance.NowTutorialIdx == 80002002)
			{
				Singleton<EventListner>.instance.TriggerEvent("OnQuestLockCheck", null);
			}
			IsMessage = false;
			if (ClickCB != null)
				ClickCB();
			ClickCB = null;
		};
	}

	public void SetTutorialBtn(bool isOn)
	{
		TutorialSkipBtn.SetActive(isOn);
	}
	void OnDisable()
	{
		if (GuideEndBtnEffect != null) Destroy(GuideEndBtnEffect);
	}

	void Start()
	{
		if(GuideEndBtnEffect == null)
		{
			// The effect arrives through a callback, so GuideEndBtnEffect stays null until it
			// runs; OnDisable destroys it.
			Immortal<UIMgr>.instance.GetEffect("fx_circle_bigout_ui", GuideEndBtn.transform, (effect) =>
			{
				GuideEndBtnEffect = effect;
			});
		}

		UIHelper.UIPanelResolutionScale(transform);
	}

	/// <summary>
	/// Loads the dialogue for the quest and dialog type and starts at its first entry, with the
	/// full-screen block sprite catching taps.
	/// </summary>
	public void SetNpcMessage(uint questId, byte dialogType, int NpcType)
	{
		AllHide();
		BlockSprite.SetActive(true);
		NpcMessageBase.SetActive(true);

		ListMessage = Immortal<LowDataMgr>.instance.GetTutorialLocalList(questId, dialogType);
		MessageIdx = 0;
		IsMessage = true;
		
		SetMessage();

		if (OpenEvent) StartCoroutine(OpenEventUpdate());
	}

	void SetMessage()
	{
		// Only the speaking NPC's object stays visible; npcIndex indexes NpcGroup directly.
		for (int i = 0; i < NpcGroup.Length; ++i)
		{
			NpcGroup[i].SetActive(false);
		}
		NpcGroup[ListMessage[MessageIdx].npcIndex].SetActive(true);
		if(ListMessage[MessageIdx].npcIndex == 0)
		{
			for (int i = 0; i < MyUnitGroup.Length; ++i)
			{
				MyUnitGroup[i].SetActive(false);
			}
			// Index 0 is the player, whose portrait is chosen by nCid / 1000: nCid 2105 gives 2
			// and shows MyUnitGroup[1]. Other quotients leave every portrait hidden.
			switch (Immortal<NetData>.instance.MainUnit.nCid / 1000)
			{
				case 1:
					MyUnitGroup[0].SetActive(true);
					break;
				case 2:
					MyUnitGroup[1].SetActive(true);
					break;
				case 3:
					MyUnitGroup[2].SetActive(true);
					break;
			}
		}
		// The /titlename token becomes the player's nickname, and literal "/n" tokens become line
		// breaks.
		DescLbl.text = ListMessage[MessageIdx].text.Replace("/titlename", Immortal<NetData>.instance.MainNickName);
		DescLbl.text = DescLbl.text.Replace("/n", "\n");

		// Speaker name: the player's nickname for index 0, locale titles for 1 and 6, empty for
		// any other index.
		switch ((int)ListMessage[MessageIdx].npcIndex)
		{
			case 0:
				NpcNameLbl.text = Immortal<NetData>.instance.MainNickName;
				break;
			case 1:
				NpcNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(8001u).title;
				break;
			case 6:
				NpcNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(8006u).title;
				break;
			default:
				NpcNameLbl.text = string.Empty;
				break;
		}
	}

	/// <summary>
	/// The three vector lists run parallel to arrowGuide, one page per dialog entry.
	/// </summary>
	public void SetPointGuide(List<Vector2> _ViewPos, List<Vector2> _ViewSize, List<Vector2> pos, List<LocaleLowData.TutorialDialogInfo> arrowGuide)
	{
		AllHide();
		pointGuideViewPos = _ViewPos;
		pointGuideViewSize = _ViewSize;
		pointGuidePos = pos;
		ListMessage = arrowGuide;

		MessageIdx = 0;
		IsMessage = true;

		SetGuide();

		// One dot per page, up to the PointGroup length; dots beyond the page count are hidden.
		for(int i = 0; i < PointGroup.Length; ++i)
		{
			if (ListMessage != null && ListMessage.Count > i)
				PointGroup[i].gameObject.SetActive(true);
			else
				PointGroup[i].gameObject.SetActive(false);
		}
		// Shifts the dot row left by 25 per extra page, e.g. 3 pages give x = -50.
		PointGroupBase.transform.localPosition = new Vector3(-25 * (ListMessage.Count - 1), -26, 0);

		if (OpenEvent) StartCoroutine(OpenEventUpdate());
	}

	void SetGuide()
	{
		// Returns without any change once the index is past the last entry.
		if (ListMessage.Count <= MessageIdx)
			return;

		GuideBase.SetActive(true);
		GuideInfoLabel.gameObject.SetActive(true);
		// The text is wrapped in an NGUI colour tag.
		GuideInfoLabel.text = string.Format("[FFFFB4]{0}[-]", ListMessage[MessageIdx].text.Replace("/n", "\n"));
		GuideInfoLabel.pivot = UIWidget.Pivot.Center;
		GuideInfoLabel.transform.localPosition = new Vector3(pointGuidePos[MessageIdx].x, pointGuidePos[MessageIdx].y, 0);

		// The background is padded 70 wide and 30 high around the label.
		GuideLabelBackSprite.width = GuideInfoLabel.width + 70;
		GuideLabelBackSprite.height = GuideInfoLabel.height + 30;
		GuideLabelBackSprite.pivot = GuideInfoLabel.pivot;

		NotTouchPanel.SetActive(true);
		TouchBackSprite.gameObject.SetActive(true);
		TouchBackSprite.transform.localPosition = pointGuideViewPos[MessageIdx];
		TouchBackSprite.width = (int)(pointGuideViewSize[MessageIdx].x);
		TouchBackSprite.height = (int)(pointGuideViewSize[MessageIdx].y);

		// The current page's dot uses a different sprite; MakePixelPerfect resizes each dot to its
		// sprite's native size.
		for (int i = 0; i < PointGroup.Length; ++i)
		{
			if (MessageIdx == i)
			{
				PointGroup[i].GetComponent<UISprite>().spriteName = "n_icon_point_03";
			}
			else
			{
				PointGroup[i].GetComponent<UISprite>().spriteName = "n_icon_point_02";
			}
			PointGroup[i].GetComponent<UISprite>().MakePixelPerfect();
		}

		// On the last page Next is replaced by the end button, so a guide can only finish through
		// GuideEndBtn.
		if (ListMessage.Count - 1 > MessageIdx)
		{
			NextBtn.SetActive(true);
			GuideEndBtn.SetActive(false);
		}
		else
		{
			NextBtn.SetActive(false);
			GuideEndBtn.SetActive(true);
		}
	}

	/// <summary>
	/// AllHide leaves IsMessage false, so the block sprite here swallows taps without advancing
	/// anything or running ClickCB.
	/// </summary>
	public void SetPointMessage(string msg, UIWidget.Pivot pivot, Vector3 fontpos, Vector3 _targetWorldPos)
	{
		AllHide();

		NotTouchPanel.SetActive(true);
		BlockSprite.SetActive(true);

		if (!string.IsNullOrEmpty(msg))
		{
			InfoLabel.gameObject.SetActive(true);
			InfoLabel.text = msg;
			InfoLabel.pivot = pivot;
			// Setting the world position first and then adding fontpos to the resulting local
			// position offsets the label from the target.
			InfoLabel.transform.position = _targetWorldPos;
			InfoLabel.transform.localPosition = new Vector3(fontpos.x + InfoLabel.transform.localPosition.x, fontpos.y + InfoLabel.transform.localPosition.y, 0);
			SetInfoLabelBackSprite();
		}

		if (OpenEvent) StartCoroutine(OpenEventUpdate());
	}

	/// <summary>
	/// Sizes are applied as localScale, not as widget width and height as in SetGuide.
	/// </summary>
	public void SetPointView(string msg, UIWidget.Pivot pivot, Vector3 fontpos, Vector2 spritePos, Vector2 spriteSize, Vector2 touchPos, Vector2 touchSize)
	{
		AllHide();

		if (!string.IsNullOrEmpty(msg))
		{
			InfoLabel.gameObject.SetActive(true);
			InfoLabel.text = msg;
			InfoLabel.pivot = pivot;
			InfoLabel.transform.localPosition = fontpos;
			SetInfoLabelBackSprite();
		}

		NotTouchPanel.SetActive(true);
		TouchBackSprite.gameObject.SetActive(true);
		TouchBackSprite.transform.localPosition = spritePos;
		TouchBackSprite.transform.localScale = spriteSize;
		TouchSprite.gameObject.SetActive(true);
		TouchSprite.transform.localPosition = touchPos;
		TouchSprite.transform.localScale = touchSize;

		if (OpenEvent) StartCoroutine(OpenEventUpdate());
	}

	/// <summary>
	/// Does not call AllHide, so the arrow layers over whatever mode is showing. Rotation turns -90
	/// degrees per step, and values other than 1 to 3 point down.
	/// </summary>
	public void SetArrow(byte dir, Vector2 pos, Vector3 _targetWorldPos)
	{
		ArrowSprite.SetActive(true);
		switch (dir)
		{
			case 1: // 왼쪽
				ArrowSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -90));
				break;
			case 2: // 위쪽
				ArrowSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
				break;
			case 3: // 오른쪽
				ArrowSprite.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -270));
				break;
			default: // 0: 아래
				ArrowSprite.transform.localRotation = Quaternion.identity;
				break;
		}
		// Uses the same offset scheme as SetPointMessage: world target first, then a local offset.
		ArrowSprite.transform.position = _targetWorldPos;
		ArrowSprite.transform.localPosition = new Vector3(ArrowSprite.transform.localPosition.x + pos.x
			, ArrowSprite.transform.localPosition.y + pos.y, 0);
	}

	/// <summary>
	/// The back sprite is shifted 15 on x for left and right pivots; any other pivot keeps its
	/// previous position.
	/// </summary>
	void SetInfoLabelBackSprite()
	{
		LabelBackSprite.width = InfoLabel.width + 70;
		LabelBackSprite.height = InfoLabel.height + 30;
		LabelBackSprite.pivot = InfoLabel.pivot;

		switch (InfoLabel.pivot)
		{
			case UIWidget.Pivot.Left:
				LabelBackSprite.transform.localPosition = new Vector3(-15, 0, 0);
				break;

			case UIWidget.Pivot.Right:
				LabelBackSprite.transform.localPosition = new Vector3(15, 0, 0);
				break;

			case UIWidget.Pivot.Center:
				LabelBackSprite.transform.localPosition = new Vector3(0, 0, 0);
				break;
		}
	}

	/// <summary>
	/// Restores full alpha. Does not touch SkipBtn, NextBtn, NextBackBtn or the point dots, so
	/// these keep their last state.
	/// </summary>
	public void AllHide()
	{
		IsMessage = false;
		GuideInfoLabel.gameObject.SetActive(false);
		BlockSprite.SetActive(false);
		InfoLabel.gameObject.SetActive(false);
		NotTouchPanel.SetActive(false);
		TouchBackSprite.gameObject.SetActive(false);
		TouchSprite.gameObject.SetActive(false);
		ArrowSprite.gameObject.SetActive(false);
		GuideBase.SetActive(false);
		GuideEndBtn.SetActive(false);
		NpcMessageBase.SetActive(false);
		ThisPanel.alpha = 1.0f;
	}

	public void ResetOpenEvent()
	{
		OpenEvent = true;
	}

	/// <summary>
	/// Alpha rises 4 per second, so the fade takes about a quarter second. It is clamped to 1 so
	/// the equality check can end the loop.
	/// </summary>
	private IEnumerator OpenEventUpdate()
	{
		OpenEvent = false;
		float alpha = 0.0f;
		ThisPanel.alpha = alpha;
		while (true)
		{
			alpha += 4.0f * Time.deltaTime;
			if (alpha > 1.0f)
				alpha = 1.0f;

			ThisPanel.alpha = alpha;

			if (alpha == 1.0f)
				break;

			yield return null;
		}
	}

	/// <summary>
	/// Takes alpha on a 0 to 255 scale, e.g. 128 becomes about 0.5. It also hides the label and the
	/// arrow.
	/// </summary>
	public void SetBlockSpriteAlpha(float alpha)
	{
		if(BlockSprite != null)
		{
			var sprite = BlockSprite.GetComponent<UISprite>();

			if (sprite != null)
				sprite.alpha = alpha / 255.0f;
		}

		InfoLabel.gameObject.SetActive(false);
		ArrowSprite.gameObject.SetActive(false);
	}

	/// <summary>
	/// Releases the tutorial manager's selected data before destroying this panel's object.
	/// </summary>
	public void DeletePanel()
	{
		if(Immortal<TutorialMgr>.instance.SelectTutorialData != null)
		{
			Immortal<TutorialMgr>.instance.SelectTutorialData.Destroy();
			Immortal<TutorialMgr>.instance.SelectTutorialData = null;
		}

		if (gameObject != null)
			Destroy(gameObject);
	}
}
