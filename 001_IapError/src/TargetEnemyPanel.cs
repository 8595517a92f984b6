/*
 * Lets the player pick one monster of the current stage as the auto-battle target and stores the
 * choice in the shared elite-dungeon TargetEnemyInfo. LateInit stamps that info with the stage
 * index for the current game mode, reads the stored enemy id, and calls CreateList, which loads
 * the stage's monster list, prepends a default entry and feeds it to a paging grid. PagingCallBack
 * fills each slot and highlights the one matching the stored id. OnClickMonsterSlot moves the
 * highlight, and OnClickSettingBtn writes the chosen id back, runs SettingCallBack, clears the
 * leader's targets and closes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TargetEnemyPanel : UIBasePanel
{
	public GameObject CloseBtn;
	public GameObject SettingBtn;

	public UILabel TitleLbl;
	public UIScrollView ScrollView;
	public UIGrid Grid;

	public GameObject StageMonsterSlotPref;

	private ObjectPaging Paging;
	private List<MonsterLowData.BaseDataInfo> ListMonsterInfo = new List<MonsterLowData.BaseDataInfo>();

	/// <summary>
	/// Chosen monster id; it is written to TargetEnemyInfo only when the setting button is pressed,
	/// so closing discards the pick.
	/// </summary>
	private uint SelectMonsterSlotId;
	private StageMonsterSlot SelectMonsterSlot;
	public Action SettingCallBack;
	public override void Init()
	{
		base.Init();

		TitleLbl.text = "자동전투 타겟 설정";
		SettingBtn.transform.FindChild("name").GetComponent<UILabel>().text = "설정";

		UIEventListener.Get(CloseBtn).onClick = delegate(GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1.0f);
			Close();
		};

		UIEventListener.Get(SettingBtn).onClick = OnClickSettingBtn;
	}

    public override void LateInit()
    {
        base.LateInit();
		NetData.TargetEnemyInfo _data = Immortal<NetData>.instance._EliteDungeonInfo.TargetEnemyInfo;
		_data.StageId = G_GameInfo.GameMode == GAME_MODE.SINGLE ? SingleGameState.SelectStageIdx : OpenStageGameState.SelectStageIdx;
		SelectMonsterSlotId = _data.EnemyId;
		// The slot reference is dropped so that PagingCallBack, which only looks for a match while
		// this is null, binds the highlight to the freshly built slots.
		SelectMonsterSlot = null;

		CreateList();
    }

	private void CreateList()
	{
		ListMonsterInfo.Clear();
		ListMonsterInfo = Immortal<LowDataMgr>.instance.GetMonsterInfoList(Immortal<NetData>.instance._EliteDungeonInfo.TargetEnemyInfo.StageId, 0, true, G_GameInfo.GameMode == GAME_MODE.OPENSTAGE);

		MonsterLowData.BaseDataInfo _empty = new MonsterLowData.BaseDataInfo();
		// The default-constructed entry takes index 0, so every real monster shifts one slot to
		// the right.
		ListMonsterInfo.Insert(0, _empty);
		
		if (ScrollView.transform.localPosition != Vector3.zero)
			ScrollView.SetPanelPos(Vector3.zero);

		if (Paging == null)
            Paging = ObjectPaging.CreatePagingPanel(ScrollView.gameObject, Grid.gameObject, StageMonsterSlotPref, 1, 6, ListMonsterInfo.Count, 5.0f, PagingCallBack, ObjectPaging.eScrollType.Horizontal, false);
        else
            Paging.NowCreate(ListMonsterInfo.Count);

		ScrollView.enabled = true;
		ScrollView.ResetPosition();
		// Scrolling is allowed only when the list outgrows the 6 visible slots given to the pager;
		// for example, 5 monsters plus the leading entry make 6, so the view stays fixed.
		ScrollView.enabled = (ListMonsterInfo.Count <= 6) ? false : true;
	}

	private void PagingCallBack(int idx, GameObject obj)
    {
		StageMonsterSlot _StageMonsterSlot = obj.GetComponent<StageMonsterSlot>();
		if (ListMonsterInfo.Count > idx)
		{
			obj.SetActive(true);
			_StageMonsterSlot.SetData(ListMonsterInfo[idx], null, true);
			UIEventListener.Get(obj).onClick = OnClickMonsterSlot;
			
			// The highlight is cleared first so a slot only shows it when it matches the selected
			// id; otherwise a reused slot could keep an old highlight.
			_StageMonsterSlot.SetActiveSelectLine(false);
			if (SelectMonsterSlot == null)
			{
				if (_StageMonsterSlot.inData.monsterId == SelectMonsterSlotId)
				{
					SelectMonsterSlot = _StageMonsterSlot;
					_StageMonsterSlot.SetActiveSelectLine(SelectMonsterSlotId == _StageMonsterSlot.inData.monsterId);
				}
			}
		}
		else
		{
			obj.SetActive(false);
			// Indices past the list end are hidden and given null data.
			_StageMonsterSlot.SetData(null, null, false);
		}
    }

	private void OnClickMonsterSlot(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
		StageMonsterSlot _SelectMonsterSlot = sender.GetComponent<StageMonsterSlot>();
		// A slot without data resets the choice to 0 and zeroes the stage id, leaving the current
		// highlight as it is.
		if (_SelectMonsterSlot == null || _SelectMonsterSlot.inData == null)
		{
			SelectMonsterSlotId = 0;
			Immortal<NetData>.instance._EliteDungeonInfo.TargetEnemyInfo.StageId = 0;
			return;
		}

		if (SelectMonsterSlot != null) 
			SelectMonsterSlot.SetActiveSelectLine(false);
		
		_SelectMonsterSlot.SetActiveSelectLine(true);
		SelectMonsterSlotId = _SelectMonsterSlot.inData.monsterId;
		SelectMonsterSlot = _SelectMonsterSlot;
    }

	private void OnClickSettingBtn(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
		
		NetData.TargetEnemyInfo _data = Immortal<NetData>.instance._EliteDungeonInfo.TargetEnemyInfo;
		_data.EnemyId = SelectMonsterSlotId;

		// With no target chosen the stage id is also zeroed; otherwise it is set again from the
		// mode's selected stage.
		if (SelectMonsterSlotId == 0)
			_data.StageId = 0;
		else
			_data.StageId = G_GameInfo.GameMode == GAME_MODE.SINGLE ? SingleGameState.SelectStageIdx : OpenStageGameState.SelectStageIdx;

		if (SettingCallBack != null) SettingCallBack();
		
		// Both the leader's forced target and its current target are cleared so the new setting is
		// used when the next target is chosen.
		if (Immortal<CharacterMgr>.instance.Leader != null) 
		{
			Immortal<CharacterMgr>.instance.Leader.ForcedAttackTarget = null; 
			Immortal<CharacterMgr>.instance.Leader.SetTarget(null);
		}

		Close();
    }
}
