/*
 * Drives one gold dungeon entry tile. Init clears the play time text and stores the dungeon data,
 * type, entry callback and parent panel from its positional arguments; UpdateData then draws the
 * floor background and the lock. A click runs level and ticket checks, then either buys an extra
 * ticket with rubies or confirms and calls SendEnterDungeon. SendEnterDungeon readies the leader
 * unit, asks the server to enter and switches scenes on success. Only the Gold type draws or
 * reacts to clicks.
 */
using UnityEngine;

public class GoldDungeonContent : MonoBehaviour {

	/// <summary>
	/// Set only when a fourth argument is given; used to refresh ticket info or hide the panel.
	/// </summary>
	private SelectDungeonPanel _Parent;
	public GameObject Center;

	public UITexture[] _BackTex;

	public UILabel TitleLbl;
	public UILabel FloorLevelLbl;
	public UILabel PlayTimeLbl;

	public GameObject LockBase;

	SelectDungeonPanel.DungeonType eDungeonType = SelectDungeonPanel.DungeonType.Gold;

	NetData.DungeonData DungeonData = null;
	ContentsLowData.ContentsGroupInfo Contentinfo;

	/// <summary>
	/// Cleared after it is invoked, so it runs at most once.
	/// </summary>
	System.Action DungeonEnterCallBack = null;

	public void Init(params object[] _baseData) {

		AllDataInit ();

		if(_baseData == null || _baseData.Length == 0){
			Center.SetActive(false);
			DungeonData = null;
		}else{

			Center.SetActive(true);

			// The click handler is bound on the tile itself, and only when data is supplied.
			UIEventListener.Get(this.gameObject).onClick = this.OnClickEnterBtn;

			if(_baseData.Length > 0) DungeonData = _baseData[0] as NetData.DungeonData;
			if(_baseData.Length > 1) eDungeonType = (SelectDungeonPanel.DungeonType)_baseData[1];
			if(_baseData.Length > 2) DungeonEnterCallBack = _baseData[2] as System.Action;
			if(_baseData.Length > 3) _Parent = _baseData[3] as SelectDungeonPanel;

			UpdateData ();
		}
	}

	void AllDataInit(){

		PlayTimeLbl.text = string.Empty;
	}

	public void UpdateData () {

		if(DungeonData != null){

			TitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(DungeonData.ContentNameId).title;

			if(eDungeonType == SelectDungeonPanel.DungeonType.Gold) {
				Contentinfo = Immortal<LowDataMgr>.instance.GetContentsGroup(1);

				FloorLevelLbl.text = string.Format("({0})", Immortal<LowDataMgr>.instance.GetLocale(70272u).title);

				for(int i = 0; i < _BackTex.Length; ++i){
					// Background i is shown for floor i+1. A floor above the texture count matches
					// none of them, so the first texture is turned on below as a fallback.
					_BackTex[i].gameObject.SetActive(DungeonData.FloorLevel - 1 == i);
				}
				if(DungeonData.FloorLevel > _BackTex.Length) {
					_BackTex[0].gameObject.SetActive(true);
				}
				LockBase.SetActive(false);

				ContentsLowData.GoldDungeonDataInfo info = Immortal<LowDataMgr>.instance.GetGoldDungeonData(DungeonData.Id);
				// The tile is locked when a required earlier gold dungeon id is above the last
				// cleared id, or when the main unit is below the active level. Floor 1 shows the
				// active level in its lock text; other floors show a fixed text.
				if( (info != null && info.requireIdx > 0 && Immortal<NetData>.instance.nLastClearGoldDungeonId < info.requireIdx )
				   || Immortal<NetData>.instance.MainUnit.nLv < Contentinfo.activeLevel){
					LockBase.SetActive(true);

					if(DungeonData.FloorLevel == 1) {
						LockBase.transform.FindChild("name").GetComponent<UILabel>().text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237u).title, Contentinfo.activeLevel);
					} else {
						LockBase.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70026u).title;
					}

				}
			}
		}
	}

	void OnClickEnterBtn(GameObject sender){
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		if(DungeonData != null && eDungeonType == SelectDungeonPanel.DungeonType.Gold){

			NetData.TicketData EnterTicket = Immortal<NetData>.instance.GetTicket(eTicket.GoldDungeon_Ticket);
			// Without contents data or a ticket record, the click does nothing.
			if(Contentinfo != null && EnterTicket != null){

				if(Immortal<NetData>.instance.MainUnit.nLv < Contentinfo.activeLevel){
					if(DungeonData.FloorLevel == 1) {
						Immortal<UIMgr>.instance.ShowToastMessagePanel(string.Format(Immortal<LowDataMgr>.instance.GetLocale(70237u).title, Contentinfo.activeLevel));
					} else {
						Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70026u).title);
					}
					return;
				}

				// Free entries come first; paid entries are considered only when no free count
				// remains.
				if(EnterTicket.FreeRemainCount == 0){
					if(EnterTicket.PayRemainCount == 0){
						//입장 불가능
						Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70027u).title);
					}else{
						//입장가능
						int num = Contentinfo.enterAddCostValue.list.Count - (int)EnterTicket.PayRemainCount;

						int EnterCost = 0;
						// The cost index is the list length minus the remaining paid count: with
						// three costs and three paid entries left it is 0, and with one left it is
						// 2.
						if(int.TryParse(Contentinfo.enterAddCostValue.list[num], out EnterCost)){
							UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70250u).title, EnterCost), ()=> {
								// Rubies are checked only after the player confirms; on a
								// shortage, the goods popup's callback hides the parent panel.
								if(Immortal<NetData>.instance._AssetData.nRuby < EnterCost){
									UIMgr.OpenGoodsLackPopup(eCostType.RUBY, ()=> {
										if(_Parent != null) {
											_Parent.Hide();
										}
									});
								}else{
									Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
									// Buying a ticket does not enter the dungeon; success only
									// refreshes the parent's ticket info and shows a toast, so
									// entering takes another click.
									Immortal<MClient>.instance.EnterDungeonFreeTicketBuy(landario.TicketType.GoldDungeon_Ticket, 1, delegate(object message) {
										Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
										if(message is darkload_common_info.ResError){
											//실패
										}else{
											//성공
											if(_Parent != null) {
												_Parent.SetTicketInfo();
											}
											Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70251u).title);
										}
									});
								}
							}, ()=> {
								//취소
							}, Immortal<LowDataMgr>.instance.GetLocale(70028u).title, string.Empty, ButtonChange:false, useclosebtn:false);
						}
					}
				}else{
					//입장 가능
					ContentsLowData.GoldDungeonDataInfo info = Immortal<LowDataMgr>.instance.GetGoldDungeonData(DungeonData.Id);
					if(info != null){
						// Same clear requirement as the lock in UpdateData, checked again because
						// the tile stays clickable while locked.
						if(info.requireIdx > 0 && Immortal<NetData>.instance.nLastClearGoldDungeonId < info.requireIdx){
							Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70026u).title);
						}else{
							UIMgr.OpenPopup(string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70021u).title, Immortal<LowDataMgr>.instance.GetLocale(DungeonData.ContentNameId).title), ()=> {
								SendEnterDungeon(false);
							}, ()=> {
								//취소
							}, Immortal<LowDataMgr>.instance.GetLocale(70028u).title, string.Empty, ButtonChange:false, useclosebtn:false);
						}
					}

				}

			}
		}

	}

	void SendEnterDungeon(bool isPay){
        Unit mainUnit = Immortal<CharacterMgr>.instance.Leader;
		if(mainUnit!=null){

			// Entry is refused while the leader is in battle mode or stunned.
			if( Immortal<CharacterMgr>.instance.Leader.BattleMode()) {
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30054u).title);
                return;
            }
            if( mainUnit.CurrentState == UnitState.Stun){
				//Debaf 체크
				Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(30053u).title);
				return;
			}


			if(mainUnit.CurrentState!=UnitState.Dying && mainUnit.CurrentState != UnitState.End){
				mainUnit.ChangeState(UnitState.Idle);
			}


		}

		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		// This class only calls it with isPay false. The request is sent even when there is no
		// leader, and the indicator stays up until the server replies.
		Immortal<MClient>.instance.EnterDungeon(DungeonData.Id, isPay, delegate(object message) {

			// The stage index is stored before the error check, so it is set even when the server
			// refuses.
			GoldDungeonState.SelectStageIdx = DungeonData.Id;

			Immortal<UIMgr>.instance.ShowIndicatorPanel(false);

			if(message is darkload_common_info.ResError){
				return;
			}else{
				if(DungeonEnterCallBack != null) {
					DungeonEnterCallBack();
					DungeonEnterCallBack = null;
				}

				Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_GOLD_DUNGEON, null);

			}

		});


	}

}
