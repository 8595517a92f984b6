/*
 * Shows the end-of-stage result screen. Init builds the button handlers and the unit model once.
 * LateInit reads its parameters in a fixed order: OK callback, retry callback, victory flag,
 * reward list. It copies the rewards into ListReward, then picks the victory or fail decoration
 * and label by game mode and sets up the model, the paged reward list, the buttons and the story
 * and infinite-dungeon info. isVictory and ListReward are shared by the setup steps and by the
 * button and paging handlers. The OK button closes the panel before its callback runs; retry may
 * advance InfiniteDungeonState.SelectStageIdx first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using landario;

public class ResultPanel : UIBasePanel
{
	public GameObject OkBtn;
    public GameObject RetryBtn;

	public GameObject VictoryDecoBase;
	public GameObject FailDecoBase;
	public GameObject StoryQuestInfoBase;

	public GameObject RewardBase;

    public GameObject GameInfoObj;

	public UILabel RewardTitleLbl;

	public UILabel VictoryLbl;
	public UILabel FailLbl;

	public UILabel ChapterLbl;
	public UILabel StoryQuestTitleLbl;

    public UILabel label_LimitTimeVlaue;
    public UILabel label_StageName;

	public UIScrollView ScrollView;
	public UIGrid Grid;
	public GameObject StageRewardContentPref;
	/// <summary>
	/// Created on the first CreateList call and reused afterwards through NowCreate, so the grid is
	/// not rebuilt on each opening.
	/// </summary>
	ObjectPaging Paging;
	
	UIUnitBoard uiUnitBoard;
	
	Action OkCallBack;
	Action RetryCallBack;

    /// <summary>
    /// Set inside the asynchronous GetEffect callback and destroyed at the start of the next
    /// LateInit, so reopening the panel does not stack victory effects.
    /// </summary>
    GameObject VictoryEffect;

	public override void Init ()
	{
		base.Init ();

		RewardTitleLbl.text = "획득 아이템";

		// btn 이름용 라벨
		OkBtn.transform.FindChild("name").GetComponent<UILabel>().text = "확인";
		RetryBtn.transform.FindChild("name").GetComponent<UILabel>().text = "다시하기";

		// Assigning onClick replaces any earlier handler instead of adding one, so running Init
		// again does not fire the handlers twice.
		UIEventListener.Get( OkBtn ).onClick = OnClickOkBtn;
		UIEventListener.Get( RetryBtn ).onClick = OnClickRetryBtn;
		
		// 유닛 모델
		if( uiUnitBoard == null )
		{
			uiUnitBoard = ( GameObject.Instantiate( Resources.Load( "UI/UIUnitBoard/UIUnitBoard") ) as GameObject ).GetComponent<UIUnitBoard>() ;
			uiUnitBoard.transform.parent = transform;
			uiUnitBoard.transform.localScale = Vector3.one;
			uiUnitBoard.transform.localPosition = new Vector3( 0.0f, 0.0f, 0.0f );
            uiUnitBoard.UseAutoTranform = false;
			uiUnitBoard.setCharAlign(UIUnitBoard.eBoardAlign.Left, false);
		}
	}
	
	public override PrevReturnType Prev ()
	{
		// The back key acts like the OK button: the panel closes and OkCallBack runs.
		OnClickOkBtn(null);
		return PrevReturnType.Not;
	}

	/// <summary>
	/// A copy of the reward list passed in, refilled on every LateInit; PagingCallBack reads items
	/// from it by index.
	/// </summary>
	List<NetData.DropItemInfo> ListReward = new List<NetData.DropItemInfo>();
	/// <summary>
	/// Starts true and is only overwritten when parameter 2 is supplied. Without it, the value from
	/// the previous opening stays in place.
	/// </summary>
	bool isVictory = true;
	public override void LateInit()
	{
		base.LateInit ();
        if (VictoryEffect != null)
        {
            GameObject.Destroy(VictoryEffect);
        }
        VictoryEffect = null;

		List<NetData.DropItemInfo> reward = null;
		// 인수 받기
		if( parameters.Length > 0 )		OkCallBack = parameters[0] as Action;

		if( parameters.Length > 1 )		RetryCallBack = parameters[1] as Action;

		if (parameters.Length > 2)
		{
			// This is an unboxing cast, so anything other than a boxed bool in slot 2 throws here.
			isVictory = (Boolean) parameters [2];
		}

		if( parameters.Length > 3 )		reward = parameters[3] as List<NetData.DropItemInfo>;

		ListReward.Clear();
		if (reward != null)
		{
			for (int i = 0, cnt = reward.Count; i < cnt; i++)
			{
				ListReward.Add(reward[i]);
			}
		}

		// 결과치 보여주기
		if( isVictory || G_GameInfo.GameMode == GAME_MODE.GOLD_DUNGEON )
		{
			VictoryDecoBase.SetActive( true );
			FailDecoBase.SetActive( false );

			if (G_GameInfo.GameMode == GAME_MODE.GOLD_DUNGEON)
			{
				VictoryLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70244u).title;
			}
			else if (IsClearLabel() == true)
			{
				VictoryLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70045u).title;
			}
			else
			{
				VictoryLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70036u).title;
			}

            Immortal<SoundHelper>.instance.PlaySound("ui_success", "UI", 1.0f);
            // The effect arrives through a callback. Its render queues are set one below the
            // panel's startingRenderQueue, so it draws before the panel's widgets.
            Immortal<UIMgr>.instance.GetEffect("fx_victory_deco_01", VictoryDecoBase.transform, (effect) => 
            {
                if (effect != null)
                {
                    VictoryEffect = effect;
                    SetRenderQueue[] sqArr = effect.GetComponentsInChildren<SetRenderQueue>();
                    for (int i = 0; i < sqArr.Length; i++)
                    {
                        sqArr[i].SetQueue(gameObject.GetComponent<UIPanel>().startingRenderQueue - 1);
                    }
                }
            });
		}
		else
		{
			VictoryDecoBase.SetActive( false );
			FailDecoBase.SetActive( true );

            if (IsClearLabel() == true)
            {
                FailLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70046u).title;
            }
            else
            {
                FailLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70037u).title;
            }
		}

		uiUnitBoard.CreateUnitModel(0, Immortal<NetData>.instance.MainUnit.WeaponId, Immortal<NetData>.instance.MainUnit.WeaponEnchantCount, false,  null , 200, false );			
		// The victory animation plays only when isVictory is true. A gold-dungeon loss shows the
		// victory decoration without the animation.
		StartCoroutine(_SetAnimation());

		// Shown only for a non-null, non-empty reward parameter; this matches ListReward.Count
		// because ListReward was copied from it above.
		RewardBase.SetActive( reward != null && reward.Count > 0 );
		CreateList();
		// Without an OK callback there is nothing for the button to do, so it is hidden.
		OkBtn.SetActive( OkCallBack != null );
        SetRetryBtn();


		StoryQuestInfoBase.SetActive( G_GameInfo.GameMode == GAME_MODE.STORY );
		SetStoryQuestInfo();



		SetGameInfoObj();

	}

    /// <summary>
    /// Picks which of the two locale labels the victory and fail branches use: true only for STORY
    /// and INFINITE_DUNGEON.
    /// </summary>
    bool IsClearLabel()
    {
        if (G_GameInfo.GameMode == GAME_MODE.STORY || G_GameInfo.GameMode == GAME_MODE.INFINITE_DUNGEON)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Resets the label each time because an earlier opening may have left the next-step text on
    /// it. The button is hidden with no retry callback. Otherwise it is shown for infinite dungeon,
    /// only on failure in story mode, and in every other mode. Example: an infinite-dungeon win
    /// with SelectStageIdx 7020050 shows the next-step label; at 7020100 or above it keeps the
    /// retry label.
    /// </summary>
    void SetRetryBtn()
    {
        RetryBtn.SetActive(false);

        RetryBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70234u).title;   // 다시하기 로컬

        if (RetryCallBack != null)
        {
            switch(G_GameInfo.GameMode)
            {
                case GAME_MODE.INFINITE_DUNGEON:
                    {
                        RetryBtn.SetActive(true);
                        if (isVictory == true && InfiniteDungeonState.SelectStageIdx < 7020100u)
                        {
                            RetryBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70235u).title;   // 다음단계 로컬
                        }

                    }
                    break;
                case GAME_MODE.STORY:
                    {
                        if (isVictory == false)
                        {
                            RetryBtn.SetActive(true);
                        }
                    }
                    break;
                default:
                    RetryBtn.SetActive(true);
                    break;

            }
        }
    }

	IEnumerator _SetAnimation()
	{
		// Waits three frames after the model is created before starting the victory animation.
		yield return null;
		yield return null;
		yield return null;
		
		if( isVictory )		uiUnitBoard.PlayAnimation( eAnimName.Anim_victory, eAnimName.Anim_idle );
	}

	
	void CreateList()
	{
		// Moves the scroll view back to the origin before the list is rebuilt.
		if( ScrollView.transform.localPosition != Vector3.zero )		ScrollView.SetPanelPos( Vector3.zero );		// 혹시 모르니 위치 조정.
		
		if( Paging == null )
		{
			// Paging Panel 생성.
			Paging = ObjectPaging.CreatePagingPanel( ScrollView.gameObject, Grid.gameObject, StageRewardContentPref , 1, 8, ListReward.Count, 1.0f, PagingCallBack, ObjectPaging.eScrollType.Horizontal);
		}
		else
		{
			Paging.NowCreate( ListReward.Count );
		}

		// The scroll view is enabled for the reset, then left enabled only when there are more
		// than five rewards.
		ScrollView.enabled = true;
		ScrollView.ResetPosition();
		ScrollView.enabled = (ListReward.Count > 5);
	}
	
	/// <summary>
	/// Fills one pooled item. An index past the end of ListReward clears the item by passing null.
	/// </summary>
	void PagingCallBack(int idx, GameObject obj)
	{
		StageRewardContent CurObj = obj.GetComponent<StageRewardContent>();
		
		if( ListReward.Count > idx )
		{
			CurObj.Init( null, ListReward[idx] );
			CurObj.SetName( ListReward[idx].Cnt );
		}
		else	CurObj.Init( null, null );
	}
	
	void OnClickOkBtn( GameObject sender )
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

		// The panel closes before OkCallBack runs, so the callback can open other panels freely.
		Close();

		if( OkCallBack != null ) OkCallBack();
	}
	
	/// <summary>
	/// Does not close the panel itself; that is left to the retry callback.
	/// </summary>
	void OnClickRetryBtn( GameObject sender )
	{
		Immortal<SoundHelper>.instance.PlaySound( "ui_main", "UI", 1 );

        switch (G_GameInfo.GameMode)
        {
            case GAME_MODE.INFINITE_DUNGEON:
                {
                    // Uses the same condition as the next-step label in SetRetryBtn, so a "next
                    // step" press runs the following index, for example 7020050 becomes 7020051
                    // before RetryCallBack runs.
                    if (isVictory == true && InfiniteDungeonState.SelectStageIdx < 7020100u)
                    {
                        InfiniteDungeonState.SelectStageIdx++;
                    }
                }
                break;
        }

		if( RetryCallBack != null ) RetryCallBack();
	}

	void SetStoryQuestInfo()
	{
		if( G_GameInfo.GameMode == GAME_MODE.STORY )
		{
            // Cleared first so no text from an earlier opening stays when the chapter lookup
            // returns null.
            ChapterLbl.text = string.Empty;
            StoryQuestTitleLbl.text = string.Empty;

			var chapter = Immortal<LowDataMgr>.instance.GetStoryInfo( StoryGameState.SelectStoryChapter );

			if( chapter != null )
			{
                ChapterLbl.text = Immortal<LowDataMgr>.instance.GetStoryLocal(chapter.chapterNum).title;
                StoryQuestTitleLbl.text = Immortal<LowDataMgr>.instance.GetStoryLocal(chapter.chapter).title;
			}
		}
	}

    void SetGameInfoObj()
    {
        if (G_GameInfo.GameMode == GAME_MODE.INFINITE_DUNGEON)
        {
            GameInfoObj.SetActive(true);

            // Remaining time is LimitTime minus FinishTime, truncated by the int cast: 90.7
            // seconds shows as 90.
            label_LimitTimeVlaue.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70018u).title, (int)(GameInfoBase.LimitTime - GameInfoBase.FinishTime).TotalSeconds);
            label_StageName.text = UIHelper.getMapName(GAME_MODE.INFINITE_DUNGEON, eSTAGEIDX.NONE, Immortal<NetData>.instance.nChannelNo);
        }
        else
        {
            GameInfoObj.SetActive(false);
        }
    }

}
