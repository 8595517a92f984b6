/*
 * Drives a dungeon-select screen with two parts: story dungeons grouped into tabs by StoryType,
 * and a list of "fantasy" dungeons paid for with tickets. The owning panel calls Init to wire the
 * buttons and then LateInit. LateInit restores the tab saved in PlayerPrefs under a key built from
 * the main nickname, and each tab change runs the same steps: reset the selection, show one
 * chapter group, build its slots with CreateList, then refresh the labels. A slot click moves the
 * selection and rebuilds the reward grid on the right. Starting a dungeon runs the client-side
 * checks, asks for confirmation in a popup, sends EnterDungeon to the server, and changes scene
 * only when the reply is not a ResError.
 */
using System.Collections.Generic;
using UnityEngine;

public class ExpDungeon : MonoBehaviour
{
	public enum StoryType	// 탭 타입
	{
		Forest = 1, // 잊혀진 숲
		Eldooncave,	// 엘둔 동굴
		kaldian,	// 칼디안의 성채
		Torins,		// 토린의 오두막
		Coelde,		// 코엘더 사원
		Ruintemple,	// 고대 신전
		Herograve	// 영웅들의 무덤
	}
	/// <summary>
	/// Tab values start at 1, so eStoryType - 1 is the index into ChapterGroup, and eStoryType is
	/// also the group id passed to GetStoryInfoList.
	/// </summary>
	public StoryType	eStoryType	= StoryType.Forest;// 현재 탭 타입
	/// <summary>
	/// Upper limit for the Next arrow, recomputed from the last cleared chapter id in
	/// SetLastEnterChapter; the Prev arrow is only limited by Forest.
	/// </summary>
	private StoryType	eLastStoryType = StoryType.Herograve;	// 마지막 탭 타입
	
	private SelectDungeonPanel _Parent;

	public GameObject PrevBtn;			/// 화살표(이전 버튼)
	public GameObject NextBtn;			/// 화살표(다음 버튼)
	public GameObject StartBtn;			/// 입장하기 버튼
	public GameObject StorySlotGroupBase;/// 슬롯 그룹 베이스

	public UILabel StoryTypeLbl;		/// 현재 탭 타입 이름
	public UILabel SweepGuideLbl;		/// 입장하기, 소탕하기 라벨
	public UILabel RightTitleLbl;		/// 우측 부분 개별 던전 이름
	public UILabel RightDescLbl;		/// 우측 부분 개별 던전 설명
	public UILabel RewardTitleLbl;		/// 우측 부분 리워드 리스트 타이틀 라벨

	public GameObject[]	ChapterGroup;	/// 스토리 모드 슬롯 그룹	
	private uint SelectExpDungeonChapter;	/// 현재 선택된 챕터 인덱스
	private ExpDungeonContent SelectExpDungeon;	/// 현재 선택된 스토리 모드 콘텐츠

	public UIScrollView		RewardScrollView;	/// 리워드 스크롤 뷰
	public UIGrid			RewardGrid;			/// 리워드 스크롤 뷰 그리드
	public GameObject		StoryRewardContentPref;	/// 리워드 정보 프리팹 ( item or equip )

	private List<NetData.DropItemInfo> ListRewardData = new List<NetData.DropItemInfo>();	/// 스토리 안의 리워드 리스트 정보

	public GameObject RewardInfoPanel;	/// 장비 및 아이템 이름, 설명

	public void Init(SelectDungeonPanel parent)
	{
		_Parent = parent;
		StartBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70028).title;	// "입장하기"
		RewardTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70246).title;	// 리워드 타이틀 라벨
		UIEventListener.Get(StartBtn).onClick = OnClickStartBtn;
		UIEventListener.Get(PrevBtn).onClick = OnClickPrevStoryType;
		UIEventListener.Get(NextBtn).onClick = OnClickNextStoryType;
	}
	public void LateInit()
	{
		// The stored int is cast to the enum as is and later indexes ChapterGroup, so it must lie
		// between 1 and ChapterGroup.Length.
		eStoryType = (StoryType)PlayerPrefs.GetInt(Immortal<NetData>.instance.MainNickName + "_SelectStoryDungeonType", (int)StoryType.Forest);	// 마지막 선택 타입 가져옴
		SetLastEnterChapter();	// 이전 타입들 오픈 여부 확인하여 설정.

		// Clearing the selection first means the slot chosen by CreateList is the only one
		// selected.
		SelectExpDungeonChapter = 0;
		SelectExpDungeon = null;

		SetChapterGroup();

		CreateList();

		// Runs after CreateList because it reads the SelectExpDungeon that CreateList chose.
		SetStoryType();

		RewardInfoPanel.SetActive(false);
	}
	/// <summary>
	/// Maps the last cleared chapter id to the furthest tab the Next arrow may reach. The first
	/// threshold it falls below wins: for example, 0 gives Forest and 2001500 gives Eldooncave. Ids
	/// of 2007015 or more match no branch and keep the Herograve default.
	/// </summary>
	private void SetLastEnterChapter()
	{
		eLastStoryType = StoryType.Herograve;
		if (Immortal<NetData>.instance.nLastClearStoryChapterId < 2001014)
		{
			eLastStoryType = StoryType.Forest;
		}
		else if (Immortal<NetData>.instance.nLastClearStoryChapterId < 2002014)
		{
			eLastStoryType = StoryType.Eldooncave;
		}
		else if (Immortal<NetData>.instance.nLastClearStoryChapterId < 2003014)
		{
			eLastStoryType = StoryType.kaldian;
		}
		else if (Immortal<NetData>.instance.nLastClearStoryChapterId < 2004014)
		{
			eLastStoryType = StoryType.Torins;
		}
		else if (Immortal<NetData>.instance.nLastClearStoryChapterId < 2005014)
		{
			eLastStoryType = StoryType.Coelde;
		}
		else if (Immortal<NetData>.instance.nLastClearStoryChapterId < 2006014)
		{
			eLastStoryType = StoryType.Ruintemple;
		}
		else if (Immortal<NetData>.instance.nLastClearStoryChapterId < 2007015)
		{
			eLastStoryType = StoryType.Herograve;
		}
	}
	private void SetStoryType()
	{
		// Without a selection the tab label keeps its previous text.
		if (SelectExpDungeon != null && SelectExpDungeon.GetStoryInfo != null)
		{
			StoryTypeLbl.text = Immortal<LowDataMgr>.instance.GetLocale(SelectExpDungeon.GetStoryInfo.StageName).title;
		}
		// Arrows are hidden only at the ends of the enum; Next can still show past eLastStoryType,
		// and OnClickNextStoryType then refuses the move.
		PrevBtn.SetActive(eStoryType > StoryType.Forest);
		NextBtn.SetActive(eStoryType < StoryType.Herograve);

		SetBtnLabel();
	}
	private void SetBtnLabel()
	{
		if (SelectExpDungeon == null || SelectExpDungeon.GetStoryInfo == null)
			return;

		SweepGuideLbl.text = Immortal<LowDataMgr>.instance.GetStoryLocal(SelectExpDungeon.GetStoryInfo.sweepString).title;
	}
	/// <summary>
	/// Only the ChapterGroup whose index + 1 equals eStoryType is filled. Child j gets list[j], so
	/// the story list must have an entry for every child that carries an ExpDungeonContent.
	/// </summary>
	private void CreateList()
	{
		ExpDungeonContent FirstEnterContent = null;
		for (int i = 0; i < ChapterGroup.Length; i++)
		{
			if ((int)eStoryType != i + 1)
				continue;

			List<StoryLowData.StoryInfoInfo> list = Immortal<LowDataMgr>.instance.GetStoryInfoList((ushort)(i + 1));
			for (int j = 0; j < ChapterGroup[i].transform.childCount; j++)
			{
				ExpDungeonContent FantacyObject = ChapterGroup[i].transform.GetChild(j).gameObject.GetComponent<ExpDungeonContent>();
				if (FantacyObject != null)
				{
					FantacyObject.Init(list[j]);
					UIEventListener.Get(FantacyObject.gameObject).onClick = OnClickExpContent;
					// Slot 0 is always taken first and every later enterable slot replaces it. The
					// result is the last enterable slot, or slot 0 when none can be entered: for
					// enterable slots 0, 1 and 2 out of 5, slot 2 ends up selected.
					if (j == 0 || FantacyObject.GetIsEnter)
					{
						FirstEnterContent = FantacyObject;
					}
					// Every slot is deselected here, and only the chosen one is selected again
					// after the loop.
					FantacyObject.SetSelect(false);

				}
			}
		}
		// 마지막 입장 가능한 슬롯 선택상태 되도록...
		if (FirstEnterContent != null)
		{
			SelectExpDungeon = FirstEnterContent;
			SelectExpDungeonChapter = FirstEnterContent.GetStoryInfo.chapter;
			SelectExpDungeon.SetSelect(true);
		}

		SetRightInfo();
	}
	private void SetRightInfo()
	{
		if (SelectExpDungeon == null || SelectExpDungeon.GetStoryInfo == null)
			return;

		StoryLowData.StoryInfoInfo cInfo = SelectExpDungeon.GetStoryInfo;
		// The chapter id itself is the story-locale key for both the title and the description.
		RightTitleLbl.text = Immortal<LowDataMgr>.instance.GetStoryLocal(cInfo.chapter).title;
		RightDescLbl.text = Immortal<LowDataMgr>.instance.GetStoryLocal(cInfo.chapter).desc;

		CreateRewardList();
	}
	/// <summary>
	/// 리워드 리스트 생성
	/// 선택한 스토리 모드 정보의 리워드 인덱스에 대한 정보를 가져온 후
	/// 리워드 리스트 정보 생성
	/// </summary>
	private void CreateRewardList()
	{
		// Callers check first that SelectExpDungeon and its story info are set; this method reads
		// them without a null check.
		ListRewardData.Clear();		// 리스트 초기화
		List<StoryLowData.StoryRewardInfo> list = Immortal<LowDataMgr>.instance.GetStoryRewardInfo(SelectExpDungeon.GetStoryInfo.firstRewardIndex);
		for (int i = 0; i < list.Count; i++)
		{
			// A takeClass of 0 shows the reward to every class; any other value is shown only if
			// ClassTypeCheck accepts the main unit's nCid.
			if (list[i].takeClass != 0 && !UIHelper.ClassTypeCheck(Immortal<NetData>.instance.MainUnit.nCid, list[i].takeClass, false))
				continue;

			// itemType 3 is looked up as equipment, every other type as an item. An entry whose
			// lookup returns null is dropped, so the grid can hold fewer rows than the table.
			if (list[i].itemType == 3)
			{
				NetData.DropItemInfo dropItemInfo = new NetData.DropItemInfo();
				dropItemInfo.EquipInfo = Immortal<LowDataMgr>.instance.GetEquipmentData(list[i].itemLink);
				dropItemInfo.Cnt = (uint)list[i].rewardValue;
				if (dropItemInfo.EquipInfo != null)
					ListRewardData.Add(dropItemInfo);
			}
			else
			{
				NetData.DropItemInfo dropItemInfo = new NetData.DropItemInfo();
				dropItemInfo.ItemInfo = Immortal<LowDataMgr>.instance.GetItemData(list[i].itemLink);
				dropItemInfo.Cnt = (uint)list[i].rewardValue;
				if (dropItemInfo.ItemInfo != null)
					ListRewardData.Add(dropItemInfo);
			}
		}

		// Existing grid children are reused as a pool: all are hidden first, and new prefab copies
		// are made only for rows beyond the current child count.
		for (int i = 0; i < RewardGrid.transform.childCount; i++)
			RewardGrid.transform.GetChild(i).gameObject.SetActive(false);

		for (int i = 0; i < ListRewardData.Count; i++)
		{
			if (RewardGrid.transform.childCount <= i)
			{
				GameObject cContent = GameObject.Instantiate(StoryRewardContentPref);
				cContent.transform.parent = RewardGrid.transform;
				cContent.transform.localPosition = Vector3.zero;
				cContent.transform.localScale = Vector3.one;
			}
		}

		// Only the first ListRewardData.Count children are shown and filled; leftover pooled
		// children stay hidden.
		for (int i = 0; i < RewardGrid.transform.childCount; i++)
		{
			if (ListRewardData.Count > i)
			{
				GameObject cContent = RewardGrid.transform.GetChild(i).gameObject;
				cContent.SetActive(true);
				StageRewardContent ContentObject = cContent.GetComponent<StageRewardContent>();
				ContentObject.Init(null, ListRewardData[i]);
				ContentObject.SetName(ListRewardData[i].Cnt, false);
				ContentObject.SetNameLblSize(1.2f);
				UIEventListener.Get(cContent).onPress = OnPressRewardInfo;
			}
		}
		RewardGrid.Reposition();
		// ResetPosition runs while the view is enabled. Afterwards dragging stays on only for more
		// than 8 rewards: 8 leaves it off, 9 turns it on.
		RewardScrollView.enabled = true;
		RewardScrollView.ResetPosition();
		RewardScrollView.enabled = (ListRewardData.Count > 8);
	}
	/// <summary>
	/// 리워드 이미지를 누르면
	/// 아이템이나 장비 정보에 맞게 아이템 이름, 설명 라벨 셋팅
	/// </summary>
	/// <param name="sender">모험 게시판(메인)에서 누른 아이템,장비</param>
	/// <param name="press">누르고 있으면 bool 값으로 활성화</param>
	private void OnPressRewardInfo(GameObject sender, bool press)
	{
		StageRewardContent content = sender.GetComponent<StageRewardContent>();
		if (content == null || content.GetDropInfo == null)
			return;

		if (content.GetDropInfo.ItemInfo == null && content.GetDropInfo.EquipInfo == null)
			return;

		// The panel follows the press state, showing while held and hiding on release; details are
		// filled only on press.
		RewardInfoPanel.SetActive(press);
		if (press)
		{
			UISprite ItemIconSprite = RewardInfoPanel.transform.FindChild("ItemIcon").GetComponent<UISprite>();
			UISprite EquipIconSprite = RewardInfoPanel.transform.FindChild("EquipIcon").GetComponent<UISprite>();

			ItemIconSprite.gameObject.SetActive(false);
			EquipIconSprite.gameObject.SetActive(false);

			// When both are set, equipment takes precedence over the item; the other icon stays
			// hidden.
			if (content.GetDropInfo.EquipInfo != null)
			{
				EquipIconSprite.gameObject.SetActive(true);
				EquipIconSprite.spriteName = content.GetDropInfo.EquipInfo.icon;
				EquipIconSprite.MakePixelPerfect();
				RewardInfoPanel.transform.FindChild("NameLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(content.GetDropInfo.EquipInfo.itemName).title;
				RewardInfoPanel.transform.FindChild("GuideLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(content.GetDropInfo.EquipInfo.itemName).desc;
			}
			else if (content.GetDropInfo.ItemInfo != null)
			{
				ItemIconSprite.gameObject.SetActive(true);
				ItemIconSprite.spriteName = content.GetDropInfo.ItemInfo.icon;
				ItemIconSprite.MakePixelPerfect();
				RewardInfoPanel.transform.FindChild("NameLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(content.GetDropInfo.ItemInfo.itemName).title;
				RewardInfoPanel.transform.FindChild("GuideLbl").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(content.GetDropInfo.ItemInfo.itemName).desc;
			}
		}
	}
	private void OnClickExpContent(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

		ExpDungeonContent content = sender.GetComponent<ExpDungeonContent>();
		if (content == null || content.GetStoryInfo == null)
			return;
		// The level check comes before GetIsEnter so that a level-locked slot shows the level
		// message, since UpdateData also marks such slots as not enterable.
		if (Immortal<NetData>.instance.MainUnit.nLv < content.GetStoryInfo.enterLevel)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, content.GetStoryInfo.enterLevel));
			return;
		}

		if (!content.GetIsEnter)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70196).title);	// 지정된 타이틀로 보여줍니다.
			return;
		}

		// The old slot's highlight is cleared before the new one is set, so at most one slot shows
		// as selected.
		if (SelectExpDungeon != null)
			SelectExpDungeon.SetSelect(false);
		content.SetSelect(true);

		SelectExpDungeon = content;

		SelectExpDungeonChapter = content.GetStoryInfo.chapter;
		SetRightInfo();
		SetBtnLabel();
	}
	private void SetChapterGroup()
	{
		for (int i = 0; i < ChapterGroup.Length; i++)
		{
			ChapterGroup[i].SetActive(false);
		}
		ChapterGroup[(int)eStoryType - 1].SetActive(true);
	}
	// 모험 게시판 타이틀 체인지
	private void OnClickNextStoryType(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		// 다음 타입으로 넘어감
		eStoryType = eStoryType + 1;
		if (eStoryType > eLastStoryType)
		{
			eStoryType = eLastStoryType;
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70195).title);	// 첫 입장 가능 챕터에서 입장하여주세요.
			return;
		}

		PlayerPrefs.SetInt(Immortal<NetData>.instance.MainNickName + "_SelectStoryDungeonType", (int)eStoryType);

		SelectExpDungeonChapter = 0;
		SelectExpDungeon = null;

		SetChapterGroup();

		CreateList();

		SetStoryType();
	}
	private void OnClickPrevStoryType(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		// 이전 타입으로 넘어감
		eStoryType = eStoryType - 1;
		// At Forest the tab is clamped with no message, but the prefs write and the full rebuild
		// below still run.
		if (eStoryType < StoryType.Forest)
		{
			eStoryType = StoryType.Forest;
		}

		PlayerPrefs.SetInt(Immortal<NetData>.instance.MainNickName + "_SelectStoryDungeonType", (int)eStoryType);

		SelectExpDungeonChapter = 0;
		SelectExpDungeon = null;

		SetChapterGroup();

		CreateList();

		SetStoryType();
	}

	private void OnClickStartBtn(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		// The checks run in order: a selection exists, the level is high enough, the slot is
		// enterable, story mode is not already running, and the leader is not in battle mode. The
		// first one that fails shows its message and stops.
		if (SelectExpDungeon == null || SelectExpDungeon.GetStoryInfo == null)
			return;
		if (Immortal<NetData>.instance.MainUnit.nLv < SelectExpDungeon.GetStoryInfo.enterLevel)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, SelectExpDungeon.GetStoryInfo.enterLevel));
			return;
		}

		if (!SelectExpDungeon.GetIsEnter)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(79010).title);	// "입장할 수 없는 던전입니다."
			return;
		}

		if (G_GameInfo.GameMode == GAME_MODE.STORY)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(79009).title);	// "이미 해당 던전에 입장중입니다."
			return;
		}

		if (Immortal<CharacterMgr>.instance.Leader.BattleMode())
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054).title);
			return;
		}

		SendProtocall_EnterStage(landario.StageType.StageType_Single);
	}
	/// <summary>
	/// 스토리 던전 입장
	/// </summary>
	/// <param name="stageType"></param>
	private void SendProtocall_EnterStage(landario.StageType stageType)
	{
		if (SelectExpDungeon == null || SelectExpDungeon.GetStoryInfo == null)
			return;
		StoryLowData.StoryInfoInfo sInfo = SelectExpDungeon.GetStoryInfo;

		// The popup text is the quoted chapter title followed by another locale string, placed
		// into the format string of locale 70021.
		string message = string.Format("\"{0}\" {1}", Immortal<LowDataMgr>.instance.GetStoryLocal(sInfo.chapter).title, Immortal<LowDataMgr>.instance.GetLocale(39001).title);
		// Confirming sends the entry request with isPay false; cancelling does nothing.
		UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70021).title, message), () =>
		{
			SendEnterDungeon(false);
		}, () =>
		{
		}, Immortal<LowDataMgr>.instance.GetLocale(70028).title, string.Empty, false, true);
	}

	/// <summary>
	/// A stunned leader blocks entry. Otherwise the leader is forced to Idle unless dying or ended,
	/// and only then is the request sent.
	/// </summary>
	private void SendEnterDungeon(bool isPay)
	{
		Unit Leader = Immortal<CharacterMgr>.instance.Leader;
		if (Leader != null)
		{
			if (Leader.CurrentState == UnitState.Stun)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30053).title);
				return;
			}
			if (Leader.CurrentState != UnitState.Dying && Leader.CurrentState != UnitState.End)
			{
				Leader.ChangeState(UnitState.Idle, false);
			}
		}
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		// The chapter is stored before the request, so it stays set even when the server replies
		// with an error.
		StoryGameState.SelectStoryChapter = SelectExpDungeon.GetStoryInfo.chapter;
		Immortal<MClient>.instance.EnterDungeon(SelectExpDungeon.GetStoryInfo.chapter, isPay, delegate (object message)
		{
			// The wait indicator is hidden on both outcomes. An error returns without a message
			// here, and success changes scene and closes the parent panel in the scene-change
			// callback.
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			if (message is darkload_common_info.ResError)
			{
				return;
			}
			// 스토리 입장합니다.
			Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_STORY, () =>
			{
				if (_Parent != null)
					_Parent.Close();
			});
		});
	}
	/// <summary>
	/// Sends a sweep for the given chapter id with the indicator shown; on success it shows a toast
	/// and refreshes the button label.
	/// </summary>
	private void SendSweepStoryDungeon(uint nChapterId)
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.SweepStoryDungeon(nChapterId, delegate (object message)
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			if (message is darkload_common_info.ResError)
			{
				return;
			}
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70191).title);
			SetBtnLabel();
		});
	}
}

/// <summary>
/// One story-dungeon slot: it holds its story row, works out whether the player may enter it, and
/// toggles the clear, lock and selection visuals to match.
/// </summary>
public class ExpDungeonContent : MonoBehaviour
{
	public GameObject Clear;		/// 클리어 표시
	public GameObject Lock;			/// 잠금 표시
	public UISprite SelectSprite;	/// 현재 선택 표시
	public UISprite ClearIcon;		/// 이전에 클리어한 챕터 표시
	public UILabel TitleLbl;		/// 스토리 이름
	public UILabel LimitLvLbl;		/// 입장제한 표시

	private StoryLowData.StoryInfoInfo StoryInfo;
	private bool IsEnter = false;
	public StoryLowData.StoryInfoInfo GetStoryInfo
	{
		get { return StoryInfo; }
	}

	public bool GetIsEnter
	{
		get { return IsEnter; }
	}

	/// <summary>
	/// Only the first argument is used. If it is not a StoryInfoInfo, StoryInfo becomes null and
	/// UpdateData leaves IsEnter false without touching any visuals.
	/// </summary>
	public void Init(params object[] _baseData)
	{
		if (_baseData == null || _baseData.Length == 0)
			return;
		if (_baseData.Length > 0)
		{
			StoryInfo = _baseData[0] as StoryLowData.StoryInfoInfo;
		}
		UpdateData();
	}
	public void UpdateData()
	{
		// Reset first so that a slot with no data always reads as not enterable.
		IsEnter = false;
		if (StoryInfo != null)
		{
			if (TitleLbl != null)
			{
				TitleLbl.text = Immortal<LowDataMgr>.instance.GetStoryLocal(StoryInfo.chapterName).title;
			}
			// A level below enterLevel locks the slot. With nothing cleared (id 0), only slots
			// whose openvalue is 0 open. Otherwise the slot opens when the last cleared id is at
			// least openvalue: a last clear of 2001005 opens openvalue 2001005 but not 2001006.
			if (Immortal<NetData>.instance.MainUnit.nLv < StoryInfo.enterLevel)
			{
				IsEnter = false;
			}
			else if (Immortal<NetData>.instance.nLastClearStoryChapterId == 0)
			{
				IsEnter = (StoryInfo.openvalue == 0);
			}
			else
			{
				IsEnter = Immortal<NetData>.instance.nLastClearStoryChapterId >= StoryInfo.openvalue;
			}

			// Clear and Lock are always shown opposite to each other and follow IsEnter.
			Clear.SetActive(IsEnter);
			Lock.SetActive(!IsEnter);

			// LimitLvLbl is written only for locked slots, so an unlocked slot keeps whatever text
			// it had.
			if (!IsEnter)
				LimitLvLbl.text = Immortal<LowDataMgr>.instance.GetStoryLocal(StoryInfo.sweepString).title;

			// The clear icon is shown when the last cleared id is at or past this slot's own
			// chapter id.
			if (ClearIcon != null)
				ClearIcon.gameObject.SetActive((Immortal<NetData>.instance.nLastClearStoryChapterId >= StoryInfo.chapter));
		}
	}
	public void SetSelect(bool _sel)
	{
		if (SelectSprite != null)
			SelectSprite.gameObject.SetActive(_sel);
	}
}

/// <summary>
/// One fantasy-dungeon slot. It is locked while its openLevel is above the player's level, so an
/// equal level unlocks it, and it shows its name and the cost type of its item group.
/// </summary>
public class FantasyContent : MonoBehaviour
{
	public GameObject LockBase;
	public UILabel LimitLevelLbl;
	public UILabel NameLbl;
	public UILabel DescLbl;

	private ContentsLowData.IllusionlDungeonInfo FantasyInfo;
	private bool IsLock = true;
	public ContentsLowData.IllusionlDungeonInfo GetFantasyInfo
	{
		get { return FantasyInfo; }
	}
	public bool GetIsLock
	{
		get { return IsLock; }
	}

	public void Init(params object[] _baseData)
	{
		if (_baseData == null || _baseData.Length == 0)
			return;
		if (_baseData.Length > 0)
		{
			FantasyInfo = _baseData[0] as ContentsLowData.IllusionlDungeonInfo;
		}
		UpdateData();
	}
	public void UpdateData()
	{
		// Defaults to locked, so a slot without data rejects clicks in OnClickDungeonSlot.
		IsLock = true;
		if (FantasyInfo != null)
		{
			IsLock = FantasyInfo.openLevel > Immortal<NetData>.instance.MainUnit.nLv;
			LimitLevelLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, FantasyInfo.openLevel);
			LockBase.SetActive(IsLock);
			NameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(FantasyInfo.contentsName).title;
			DescLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(102006).title, UIHelper.GetCostTypeName((eCostType)FantasyInfo.itemGroup));
		}
	}
}

/// <summary>
/// Lists the fantasy dungeons in fixed slots. A click checks the lock, the content-group level and
/// the tickets, then either offers to buy an extra entry or confirms entry and sends the request.
/// </summary>
public class FantasyDungeon : MonoBehaviour
{
	private SelectDungeonPanel _Parent;

	public GameObject[] SlotGroup;			/// 슬롯 포함한 게임 오브젝트
	public UIScrollView ScrollView;
	public UIGrid Grid;
	private uint SelectDungeonId;

	public void Init(SelectDungeonPanel parent)
	{
		_Parent = parent;
	}

	public void LateInit()
	{
		CreateList();
	}

	private void CreateList()
	{
		// List entries are paired with SlotGroup by index. Entries beyond the slot count are
		// ignored, and slots without a FantasyContent are skipped without wiring a click.
		List<ContentsLowData.IllusionlDungeonInfo> list = Immortal<LowDataMgr>.instance.GetIllusionDungeonInfoList();
		for (int i = 0; i < list.Count; i++)
		{
			if (SlotGroup.Length > i)
			{
				FantasyContent FantacyObject = SlotGroup[i].GetComponent<FantasyContent>();
				if (FantacyObject == null)
					continue;
				FantacyObject.Init(list[i]);
				UIEventListener.Get(SlotGroup[i]).onClick = OnClickDungeonSlot;
			}
		}

		ScrollView.ResetPosition();
	}

	private void OnClickDungeonSlot(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

		FantasyContent content = sender.GetComponent<FantasyContent>();
		if (content == null || content.GetFantasyInfo == null)
			return;

		if (content.GetIsLock)
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, content.GetFantasyInfo.openLevel));
			return;
		}

		// The id is stored before the ticket checks, so it is kept even when a later check returns
		// early.
		SelectDungeonId = content.GetFantasyInfo.contentsIdx;

		ContentsLowData.ContentsGroupInfo cInfo = Immortal<LowDataMgr>.instance.GetContentsGroup(6);	// 환상 던전 컨텐츠 그룹 id 6
		NetData.TicketData Ticket = Immortal<NetData>.instance.GetTicket(eTicket.FantasyDungeon_Ticket);
		// If the content group or the ticket data is missing, the click does nothing further.
		if (cInfo != null && Ticket != null)
		{
			if (Immortal<NetData>.instance.MainUnit.nLv < cInfo.activeLevel)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237).title, cInfo.activeLevel));	// n레벨이상 입장할 수 있습니다.
				return;
			}
			// With no free entries left, the paid path runs, and it always returns without
			// entering the dungeon.
			if (Ticket.FreeRemainCount <= 0)
			{
				if (Ticket.PayRemainCount <= 0)
				{
					Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70027).title);	// 더 이상 입장할 수 없습니다.
					return;
				}
				// The index into the cost list is the list length minus the paid entries still
				// left: with 5 costs and 5 left it reads cost 0, and with 2 left it reads cost 3.
				// If the index is past the end or the text does not parse, no popup is shown.
				int count = cInfo.enterAddCostValue.list.Count - (int)Ticket.PayRemainCount;
				int cost = 0;
				if (cInfo.enterAddCostValue.list.Count > count && int.TryParse(cInfo.enterAddCostValue.list[count], out cost))
				{
					UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70250).title, cost), () =>	// 무료 입장 횟수를 모두 소모 하였습니다. 자수정 {0}개로 입장하시겠습니까?
					{
						// A ruby shortfall opens the goods-lack popup, whose callback hides the
						// parent panel, and no request is sent.
						if (Immortal<NetData>.instance._AssetData.nRuby < cost)
						{
							UIMgr.OpenGoodsLackPopup(eCostType.RUBY, () =>
							{
								if (_Parent != null)
									_Parent.Hide();
							});
							return;
						}
						Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
						// Buys one entry. On success the parent's ticket display is refreshed and
						// a toast is shown; entry itself is not started in this callback.
						Immortal<MClient>.instance.EnterDungeonFreeTicketBuy(landario.TicketType.IllusionDungeon_Ticket, 1, delegate (object message)
						{
							Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
							if (message is darkload_common_info.ResError)
							{
								return;
							}
							_Parent.SetTicketInfo();
							Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70251).title);	// 입장 가능 횟수가 추가 되었습니다.
						});
					}, () =>
					{
					}, Immortal<LowDataMgr>.instance.GetLocale(70028).title, string.Empty, false, true);
				}
				return;
			}
			// The free path confirms with the content name and enters with useCost false.
			UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70021).title, Immortal<LowDataMgr>.instance.GetLocale(content.GetFantasyInfo.contentsName).title), () =>
			{
				EnterFantasyDungeon(false);
			}, () =>
			{
			}, Immortal<LowDataMgr>.instance.GetLocale(70028).title, string.Empty, false, true);
		}
	}
	/// <summary>
	/// Blocks entry while the leader is in battle mode or stunned, then forces the leader to Idle
	/// unless dying or ended. On a non-error reply it stores the dungeon id in MirrorDungeonState
	/// before the scene change.
	/// </summary>
	private void EnterFantasyDungeon(bool useCost)
	{
		Unit Leader = Immortal<CharacterMgr>.instance.Leader;
		if (Leader != null)
		{
			if (Immortal<CharacterMgr>.instance.Leader.BattleMode())
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054).title);
				return;
			}
			if (Leader.CurrentState == UnitState.Stun)
			{
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30053).title);
				return;
			}
			if (Leader.CurrentState != UnitState.Dying && Leader.CurrentState != UnitState.End)
			{
				Leader.ChangeState(UnitState.Idle, false);
			}
		}
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.EnterDungeon(SelectDungeonId, useCost, delegate (object message)
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
			if (message is darkload_common_info.ResError)
			{
				return;
			}
			MirrorDungeonState.SelectStageIdx = SelectDungeonId;
			Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_MIRROR_DUNGEON, null);
		});

	}
}
