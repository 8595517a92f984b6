using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;



/// <summary>
///게임중 Ui역할을 하는 패널입니다
/// </summary>
/// 

public partial class InGameHudPanel : UIBasePanel {

    /// <summary>
    /// The maximum number of drop-item entries shown at once.
    /// </summary>
    const int ViewDropCount = 6;

	public GameObject AbyssRewardGroup_Left;
	public GameObject AbyssRewardGroup_Right;

    public GameObject MyTakeTargetBase;         //깊은 심연에서 자기가 획득한 타겟 표시 기반
    public UILabel MyTakeTargetLabel;           //깊은 심연에서 자기가 획득한 타겟 표시 기반 내용

    public GameObject AbyssNotiGroup;           //깊은 심연 알림 오브젝트 그룹
    public GameObject AbyssScoreGroup;          //깊은 심연 점수 오브젝트 그룹
    public GameObject AbyssBossTimeGroup;       //깊은 심연 보스 등장 오브젝트 그룹

	public GameObject PartyDetailBtn;			// 파티 자세히 보기 버튼

    public UISlider	slider_AbyssScore_Left;		//깊은 심연 점수 슬라이더(팀 A)
    public UISlider slider_AbyssScore_Right;	//깊은 심연 점수 슬라이더(팀 B)

    public UISprite spr_AbyssReward_Left;		//현재 보상 이미지(팀 A)
    public UISprite spr_AbyssReward_Right;		//현재 보상 이미지(팀 B)

    public UILabel label_AbyssBossTime_Title;	//보스 등장 텍스트
    public UILabel label_AbyssBossTime_Value;	//보스 등장 시간

    public UILabel label_AbyssScore_Left;		//슬라이더의 내용 텍스트(팀 A)
    public UILabel label_AbyssScore_Right;		//슬라이더의 내용 텍스트(팀 B)


    //깊은 심연 알림 2020-07-06
	public List<TweenPosition> tw_AbyssMessage = new List<TweenPosition>();	//메시지 슬라이딩 TWEEN
    /// <summary>
    /// The abyss message tweens slide in from 400 units left of their anchor.
    /// </summary>
    private Vector3 vMessageFromPos = new Vector3(-400f, 0f, 0f);		                //메시지 시작 위치
    /// <summary>
    /// Running message coroutines are tracked so they can be stopped when a new message replaces an
    /// old one.
    /// </summary>
    private List<Coroutine> cor_AbyssMessage = new List<Coroutine>();		//메시지 코루틴 리스트
    /// <summary>
    /// How long, in seconds, each abyss message stays on screen before it slides back out.
    /// </summary>
    private float AbyssMessagefStayTime = 3f;       //메세지 유지 시간
    /// <summary>
    /// Per-team score thresholds for the abyss reward sprites; it starts empty until it is filled
    /// elsewhere.
    /// </summary>
    private List<int> AbyssRewardPoint = new List<int>();

    public GameObject AuctionButton;
    public GameObject CharacterAwakeButton;         //캐릭터 초월 버튼
    public UISprite BattleModeSprite;
    public UILabel AutoEnterStageLabel;
    public GameObject UserMacBtn;
    public GameObject AutoButton;                   //자동 버튼
    public GameObject AutoSetBtn;                   //자동 설정 버튼
    public GameObject CameraModeBtn;
    public GameObject BossSpawnButton;
    public GameObject MinimapBtn;
    public GameObject AutoButton_Effect;
    public GameObject EllaBlessBtn;
    public GameObject HighEllaBlessBtn;
    public GameObject UserInfoBtn;

    // 퀘스트 비주얼 퀵뷰 버튼 + 아이콘들 프리팹
    public GameObject QuestQuickArrowBtn;
    public List<UISprite> BuffIcons = new List<UISprite>();
    public List<UISprite> BuffCoolTimeIcons = new List<UISprite>();
    public GameObject TargetEnemy;
	public GameObject ChannelChangeBtn;

	public GameObject IngameHud_SkillPref;
	public GameObject IngameHud_SkillParent;
	private IngameHud_Skill ingameHud_Skill;
	public GameObject TobBtns;
	
	public GameObject[] UnitSlot_MyTeam;
	public GameObject[] UnitSlot_EnemyTeam;
	public UIProgressBar HpbarSprite;
	public UIProgressBar MpbarSprite;
	public UIProgressBar ExpbarSprite;
	public UILabel HpValueLbl;
	public UILabel MpValueLbl;
	public UILabel ExpPerValueLbl;
	

	public UILabel label_MinimapName;
	public UILabel BossSummonLbl;
	public UILabel	label_ServerName;
	public GameObject NewMarkMainMenu;
	public GameObject NewMarkQuest;
	public GameObject NewMarkPvp;

    public UIGrid	BuffGrid;
	PotionType ePotionType;
    // 포션 버튼
    public GameObject[] PotionButton;                                     
	public GameObject go_btn_QuickSlotEdit;
	// 퀵슬롯 오브젝트
	public GameObject[] go_QuickSlotArray;                      
	GameObject[] go_QuickSlotCenter;
	GameObject[] go_QuickslotLock;
	UISprite[]	spr_QuickSlotIcon;
	UISprite[] spr_QuickSlotCoolTime;
	UILabel[] label_QuickSlotCnt;
	UISprite[] spr_QuickSlotPlus;
	UISprite[] spr_QuickSlotGradeIcon;
	List<NetData.QuestData> ListQuestQuickSlot	=	new List<NetData.QuestData>();

	public GameObject RewardGoldGroup;	
	public GameObject PlayTimeGroup;	
	public GameObject StoryGroup;			// 스토리 보여주는 부분.
	public GameObject StroryStepInfo;		// 스토리 스텝 정보 보여줄 부분이.


	public GameObject[] go_ChatHideList;
	public UILabel[]	label_chatUserName;
	public UILabel[]	label_chatMessage;
	List<DropItemObjectUI> ListDropItemObjectUI = new List<DropItemObjectUI>();

    public UILabel	label_MainNickName;
    public UILabel	label_MainLevel;
    public UILabel	label_Dungeon;
	public UILabel	label_Pet;
	public UILabel	label_Guild;
	public UILabel	label_Battle;
	public UILabel	label_Skill;
	public UILabel	label_Quest;
	public UILabel	label_Option;

    public GameObject PurchasePotionBase;
	public GameObject goPurchasePotionClose;

	public UILabel PurchasePotionTitleLbl;
	public UILabel PurchasePotionBtnLbl;

    public GameObject PurchasePotionBtn;
	/// <summary>
	/// Starts true, so the potion purchase popup is allowed until this flag is cleared.
	/// </summary>
	bool _IsPotionPurchasePopup = true;

	//Renderer

	public GameObject goMinimapRenderer;
	public GameObject goMinimap_MinusIcon;
	public GameObject goMinimap_PlusIcon;

    private bool isMinimapShowing;
    DateTime prevTime;

    public UISprite spr_MailDot;
    public UISprite spr_GuildMenuDot;

    //Quest Detail
	public UILabel RewardGoldLabel;
	public UILabel PlayTimeLbl;
	public UILabel EllaTimeLbl;
	public UILabel HighEllaTimeLbl;
	public UISprite MainJobIcon;
    public UISprite EllaBlessIcon;
    public UISprite HighEllaBlessIcon;
	public UISprite IsNewPersonMessage;
    public UISprite PosionIcon;
    public UISprite MainCharIcon;

    //my 파티
    public GameObject						goGroup_MyTeamParent;
    PartyGroup								_partyGroup_MyTeam;
    //enemy 파티
    public GameObject						goGroup_EnemyTeamParent;
    PartyGroup								_partyGroup_Enemy;

    //joystick
    bool									JoystickActive;
    BoxCollider								JoystickCol;
    public GameObject						JoystickGroup;
	public GameObject						StickObject;
	public GameObject						JoystickMoveCenter;
    public UISprite							spr_JoystickBG;

	//anchor
	public GameObject						BottomAnchor;
	public GameObject						TopAnchor;
	public GameObject						LeftAnchor;
	public GameObject						RightAnchor;
	public GameObject						BottomSubGroup;

    //Etc
    public GameObject	go_btn_Portal;
    public GameObject	go_btn_MirrorCondition;	// 경험의 거울 입장 가능 상태 체크
    public GameObject	go_btn_Storage;
    public GameObject   PkBtn;				//pk settings 5 integrated button
    public GameObject	go_RightTopBtns;
    public GameObject	OpenBtn;

	public GameObject go_btn_MainMenu;  //메뉴 열기
	public GameObject go_btn_Inven;     //전투기 드라이빙
	public GameObject go_btn_Store;     //상점
	public GameObject go_btn_Mail;      //우편함
	public GameObject go_btn_Asset;     //재화창
	public GameObject go_btn_Joystick;  //바로가기 조이패드
	public GameObject go_btn_Skill;     //스킬
	public GameObject go_btn_Pet;       //펫
	public GameObject go_btn_Battle;    //결투
	public GameObject go_btn_Dungeon;   //혼돈의 탑
	public GameObject go_btn_RunePage;  //룬술
	public GameObject go_btn_DungeonInfo;	// 혼돈의 탑 입장 취소
	public GameObject go_btn_Production;	// 생산
	public GameObject go_btn_AuctionButton;	// 거래소
	public GameObject go_btn_MainAuctionButton; //거래소 
	public GameObject go_btn_Event;     //이벤트 화면 항상보이기 버튼
	public GameObject go_btn_Quest;     //퀘스트
	public GameObject go_btn_Guild;     //길드
	public GameObject go_btn_Ranking;   //랭킹
	public GameObject go_btn_Option;    //옵션
	public GameObject go_btn_FAQBtn;        //고객센터
	public GameObject EnchantBookButton;	//마부서 버튼.
	public GameObject go_btn_ChatGroup;     //채팅
		
	public TweenPosition[]	tw_Menu;		//메뉴 트윈
	public TweenPosition[]	tw_Hud;
	public GameObject menuMask;		//메뉴 마스크

    /// <summary>
    /// Static, so other panels can check whether the main menu is open without holding a reference
    /// to this panel.
    /// </summary>
    public static bool isMenuShow;
    public GameObject goInvenWeightDebuffLabel;		// 무게 디버프 알려줌
	public GameObject goInvenWeightDebuffMark;	// 무게 디버프 알려줌

    //최고의 엘라 축복
    Coroutine _HighEllaBlessRamainTimeCor;

    //필드 몬스터 보스 표시
    public GameObject BossHpBase;                   // 보스 체력 기반 오브젝트
    public UIProgressBar BossHpProgressBar;         // 보스 체력 프로그레스바
    public UILabel RemainBossHpTitleLbl;            // 남은 보스 체력 제목
    public UILabel RemainBossHpLbl;                 // 남은 보스 체력 내용
    MonsterLowData.BaseDataInfo MonsterInfo;		//몬스터 데이터 테이블 정
    /// <summary>
    /// Scale for the boss health display; it starts at zero until a boss's data is loaded.
    /// </summary>
    int BOSSHP_RATE = 0;

	//옆의 side 버튼들
	public GameObject SideMenuBtnContentPref;
	public GameObject SideMenuBtnGroup;
	public TweenPosition TweenSubMenu;				// 옆의 쪼매한 버튼을 누르면 TweenPosition이 주루룩 나옴
	public UISprite SubMenuArrowBtn;
    public UISprite SubMenuBack;
    /// <summary>
    /// The side sub-menu starts closed, while the top buttons start open.
    /// </summary>
    bool IsSubMenuOpen	=	false;					// 열려있는지 안열려있는지 확인하는 부분
    Coroutine _StoryCoroutine;
    List<SideMenuLowData.SideMenuManagerInfo> ListSideMenu = new List<SideMenuLowData.SideMenuManagerInfo>();

    //퀘스트 비주얼 쿼스트슬롯
    public UIScrollView QuestQuickScrollView;		// 스크롤 막이 없어서 개선
    public UIGrid QuestQuickGrid;					// 이건 뭐는 모르지만 위와 같은 이유
    private ObjectPaging QuestQuickPaging;
    public GameObject QuestQuickSlotPref;			
    public GameObject NewQuickQuestIcon;			// QUICK
    public TweenPosition TweenQuestGroup;
    bool IsQuestGroupOpen;
    
    private PlayerController OwnerCtrl	=	null;		// playerMove클라에 있던 컨트롤러와는 다름. 겹치는 클래스를 따로 구분하려고 만든 변수

    //Ella Bless
    float EllaRateValue	= 0.0f;

	//potion
	uint HpPotionLimitCount	=	0;
	uint SpeedPotionLimitCount	=	0;
	uint TransformationPotionLimitCount	=	0;
    List<UILabel> PotionCountLabel = new List<UILabel>();

    //점수
    public static int KillEnemyCount    =   0;
    public static int UsePotionCount    =   0;
    public static int GetGoldValue      =   0;
    
    //아이템 획득시 슬라이딩 되는 부분
    public Transform DropItemObjectBase;
    public Transform DropItemInfoBase;
    RewardInfoPanel _RewardInfoPanel;
	
    //구매버튼 나왔다 들어갔다
    public TweenScale InvenTweenScale;
	
    public TweenPosition[] TopTweenPosGroup;
    /// <summary>
    /// The top button group starts open, matching its initial tween state.
    /// </summary>
    bool IsTopBtnsOpen	=	true;

    bool PrevBattleMode;
    uint nLevel = 0;
    /// <summary>
    /// Level and exp table are cached so the exp bar can be recalculated only when the level
    /// changes. PrevExp holds the last exp value that was drawn.
    /// </summary>
    CharacterLowData.ExpInfo expTable = null;
    ulong PrevExp = 0;

	Coroutine AbyssBossSpawnTimeCor;

	bool isQuickSlotLongTouch	=	false;
	int nSelectQuickSlotIdx;
	
	float ftotalTime = 0;
	/// <summary>
	/// The play-time label is refreshed at most once per second; ftotalTime accumulates the frame
	/// time until it reaches this delay.
	/// </summary>
	float PlayerTimeDelay = 1f;

	//버프 상세
	List<Buff> list_DrawBuffList = new List<Buff>();
	public GameObject go_BuffDetailBtn;
	public GameObject goBuffDetailPanel;
	public UIScrollView scroll_BuffDetail;
	public UIGrid grid_BuffDetail;
	ObjectPaging paging_BuffDetail;
	public GameObject go_BuffDetailPref;
	bool isBuffDetailActive;

	public GameObject go_btn_PVPCondition;
	UILabel label_PvpCondition;
	UISprite spr_PvpCondition;

	public GameObject goAreaMonsterAlertPanel;
	public TweenAlpha twposAreaMonsterAlert;
	public UILabel label_AreaMonsterAlert;

	//필드 보스
	public GameObject go_FieldBossState;
	public GameObject go_NextBossSpawnTime;
	public UILabel label_NextBossSpawnTime;
	public UILabel label_NextBossSpawnTime_Title;
	bool isFinishBossInfoSet;
	public GameObject go_BossVisibleState;
	public UILabel label_BossVisibleState;
	public UISprite spr_BossIcon;
	public UISlider OpenBossHpSlider;
	public UILabel OpenBossHpLabel;
	float fCurRemain;

	//필드 이벤트 상자
	public GameObject go_FieldEventBoxState;
	public GameObject go_NextEventBoxSpawnTime;
	public UILabel label_NextEventBoxSpawnTime;
	public UILabel label_NextEventBoxSpawnTime_Title;
	bool isFinishEventBoxInfoSet;
	public GameObject go_EventBoxVisibleState;
	public UILabel label_EventBoxVisibleState;
	public UISprite spr_EventBoxIcon;

	public GameObject GameStartCountDownBase;
	bool IsGameCountDown;
	public UISprite FadeSprite;

	public GameObject BossSpawnPercent;
	public UISprite BossSpawnPercentBlock;
	public UILabel BossSpawnPercentLbl;

    //타격시 일정 시간 동안 UI를 빨간색으로 변하게 하는 Effect
    GameObject TakeDamageEffect;
    Coroutine _TakeDamageCor;
    /// <summary>
    /// The red damage overlay waits 0.5 seconds before its effect and lasts 2 seconds in total.
    /// </summary>
    float fDelay = 0.5f;
    float TakeDamageDurtationTime = 2.0f;

	Vector3 PrevJoystickPos;
	Vector3 LastJoystickTargetLook;
	Vector3 JoystickTargetPos;

	public GameObject MainTargetBase;
	public UILabel MainTargetLbl;
	public UILabel label_SingleStageTime_Title;
	public UILabel label_SingleStageTime_Value;
	public UILabel label_Btn_SingleStageTimeRefill;
	public UILabel label_SingleStageTimeEndAlert;
	public GameObject go_SingleStageTimeInfoGroup;
	public GameObject go_btn_SingleStageTimeRefill;
	public GameObject go_SingleStageTimeEndAlert;
	Coroutine cor_SingleStageTime;

	/// <summary>
	/// Test loop: runs two 300-second windows (10 minutes total), resets the static counters at the
	/// start of each, and after the second window logs and pops up the summed kill count and net
	/// gold, then stops. It never ends earlier, so it holds a coroutine for the full 10 minutes.
	/// </summary>
	IEnumerator TestCode()
	{
		int count	=	0;
		List<int> KillEnemyCounts =	new	List<int>();
		List<int> UsePotionCounts =	new	List<int>();
		List<int> GetGolds = new List<int>();
        Debug.Log(">>>>>>>>>>>>>>>>>>> Test Start");
        while (true)
		{
			// SetExp's return value and the starting exp are captured here but never used in the
			// result.
			float StartExpPer = SetExp();
			float StartExpValue =	Immortal<NetData>.instance.MainUnit.nExp;
			// The static counters are shared by the whole class and are zeroed here at the start
			// of each window, so anything that reads them during the test sees only the current
			// window's totals.
			KillEnemyCount = UsePotionCount = GetGoldValue = 0;
			yield return new WaitForSeconds(300);
			// Net gold for the window: each potion used costs 20, and a flat 1800 is taken off per
			// window. Example: 3000 gold earned with 10 potions used gives 3000 - 200 - 1800 =
			// 1000.
			GetGoldValue -= (UsePotionCount*20);
			GetGoldValue -= 1800;
			// count++ is post-increment, so the log shows 0 for the first window and 1 for the
			// second, and count is already 2 when the check below runs.
			Debug.Log(count++ +" KillEnemyCount : "+KillEnemyCount+" , UsePotionCount : "+UsePotionCount);
			UsePotionCounts.Add(UsePotionCount);
			KillEnemyCounts.Add(KillEnemyCount);
			GetGolds.Add(GetGoldValue);
			// The result is only built after the second window. Changing this number changes the
			// measured span away from the "10M" shown in the result labels.
			if (count == 2)
			{
				// Despite the "Per" names, these are plain sums over both windows, not averages.
				// The summed potion count is computed but never put into the result text.
				float PerUsePotionCount	=	0.0f;
				for(int i = 0; i < UsePotionCounts.Count; i++)
				{
					PerUsePotionCount	+=	UsePotionCounts[i];
				}
				float PerKillEnemyCount	=	0.0f;
				for(int i = 0; i < KillEnemyCounts.Count; i++)
				{
					PerKillEnemyCount	+=	KillEnemyCounts[i];
				}

				float TotalGetGold	=	0.0f;
				for(int i = 0; i < GetGolds.Count; i++)
				{
					TotalGetGold	+=	GetGolds[i];
				}

				string ResultStr	=	string.Empty;
				ResultStr	+=	"========== Gold Test Result ==========\n";
				ResultStr	+=	"Result KillEnemyCount 10M : "	+	PerKillEnemyCount + "\n";
				ResultStr	+=	"Result GetGoldValue 10M : "	+	TotalGetGold + "\n";
                Debug.Log(">>>>>>>>>>>>>>>>>>> Test End");
                Debug.Log(ResultStr);
				UIMgr.OpenPopup("결과", ResultStr, null);
				break;
			}
			// Yields one frame before the next window starts, so the two windows are not exactly
			// back to back.
			yield return null;
		}
	}
    //성장하기 적성험 팝업때문에
    public static bool IsGrowStrongPanel = false;
}
