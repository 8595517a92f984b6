using UnityEngine;
using System.Collections.Generic;

using darkload_common_info;
using quarotor;

/// <summary>
/// Ranked duel lobby panel: lists rival players sorted by rank, one slot per entry in goEnemyGroup,
/// and starts a match against the chosen one.
/// </summary>
public class ChampionBridgePanel : UIBasePanel
{
	public UILabel label_Title;
	public UILabel label_MyRank;
	public UILabel label_ChallengeCnt;

    public UILabel label_Btn_History;
    public UILabel label_btn_Refresh;
    public UILabel EmptyUnitLbl;

	public GameObject Center;

	public GameObject goBtnHistory;
	public GameObject goBtnRefresh;
	public GameObject goBtnPrev;

	public GameObject goModelGroup;

	public GameObject[] goEnemyGroup;
	
	private Transform[] tsEnemyUnitParent;
	private UISprite[] sprEnemyRank;
	private UILabel[] label_EnemyRankName;
	private UILabel[] label_EnemyRanking;
	private UILabel[] label_EnemyName;
	private UILabel[] label_EnemyLv;
	private UILabel[] label_EnemyGuild;
	private UILabel[] label_Btn_Challenge;

	private List<ChampionBridgeEnemyInfo> listEnemy;

	private string strUseTicetIconName = "icon_item_ticket_02";
	private int nUseTicketCnt = 1;
	private bool isCostEnter = false;
    private float ClickTime;
	#region ZE_BASE
	public override void Init()
	{
		base.Init();

        EmptyUnitLbl.text = Immortal<LowDataMgr>.instance.GetLocale (70255).title;
		initEnemySlot();

		UIEventListener.Get (goBtnHistory).onClick = OnClick_Btn_History;
		UIEventListener.Get (goBtnRefresh).onClick = OnClick_Btn_Refresh;
		UIEventListener.Get (goBtnPrev).onClick = OnClick_Prev;
	}

	public override void LateInit()
	{
		base.LateInit();

		// The centre stays hidden until the first target list arrives, so empty slots are never
		// shown.
		Center.SetActive (false);
		Immortal<UIMgr>.instance.ShowIndicatorPanel (true);
		Immortal<MClient>.instance.ChampionBridgeTargetList (delegate(object message) 
		{
			Center.SetActive (true);
			Immortal<UIMgr>.instance.ShowIndicatorPanel (false);

			if( message is ResError )
			{
				UIMgr.OpenPopup( Immortal<LowDataMgr>.instance.GetLocale(70046).title, "ERROR", delegate{}, null, string.Empty, string.Empty, false, true);
				return;
			}

			ResChampionBridgeTargetList data = message as ResChampionBridgeTargetList;

			ChampionBridgeEnemyInfo tmp = null;
			// The list is created lazily here; the refresh paths call Clear on it directly and
			// rely on this having run first.
			if( listEnemy == null )
				listEnemy = new List<ChampionBridgeEnemyInfo>();

			listEnemy.Clear();
			for( int i = 0 ; i < data.listBridgeChar.Count ; ++i )
			{
				tmp = new ChampionBridgeEnemyInfo();
				tmp.nCuid = data.listBridgeChar[i].nCuid;
				tmp.nCid = data.listBridgeChar[i].nCid;
				tmp.strName = data.listBridgeChar[i].strNick;
				tmp.nLv = data.listBridgeChar[i].nLv;
				tmp.nRank = data.listBridgeChar[i].nRanking;
				tmp.nRankId = data.listBridgeChar[i].nRankId;
				tmp.nCostume = data.listBridgeChar[i].nEquipCostume;
				tmp.WeaponId = data.listBridgeChar[i].nWeaponId;
				tmp.WeaponEnchantCount = data.listBridgeChar[i].nWeaponEnchantCount;
				if( string.IsNullOrEmpty(data.listBridgeChar[i].strGuildName) )
				{
					tmp.strGuildName = Immortal<LowDataMgr>.instance.GetLocale(100001).title;
				}
				else
				{
					tmp.strGuildName = data.listBridgeChar[i].strGuildName;
				}

				listEnemy.Add(tmp);
			}
			// Sorted by ascending rank number so slot 0 holds the best ranked rival, and slot
			// indices match list indices.
			listEnemy.Sort(delegate(ChampionBridgeEnemyInfo data1, ChampionBridgeEnemyInfo data2) {
				return data1.nRank.CompareTo(data2.nRank);		// ASC
			});

			initBaseLabel();
			setRankLabel();
			setChallengeCount();
			setEnemyInfos();

			// The empty label is shown when the server returns no rivals.
			EmptyUnitLbl.gameObject.SetActive(listEnemy == null || listEnemy.Count <= 0);
		});
	}

	void OnEnable()
	{
		UIHelper.setLighting(true);
		Singleton<EventListner>.instance.RegisterListner("UpdateChampionsBridgeRank", UpdateChampionsBridgeRank);
	}

	void OnDisable()
	{
		UIHelper.setLighting(false);
		Singleton<EventListner>.instance.RemoveEvent("UpdateChampionsBridgeRank", UpdateChampionsBridgeRank);
	}
	#endregion

	#region 이벤트 처리
	/// <summary>
	/// Raised by name through EventListner; registered in OnEnable and removed in OnDisable so a
	/// hidden panel gets no updates.
	/// </summary>
	void UpdateChampionsBridgeRank(object obj)
	{
		// The own rank comes from NetData and is updated before the rival list is fetched again.
		setRankLabel();

		Immortal<UIMgr>.instance.ShowIndicatorPanel (true);
		Immortal<MClient>.instance.ChampionBridgeTargetList (delegate(object message) 
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel (false);
			
			if( message is ResError )
			{
				UIMgr.OpenPopup( Immortal<LowDataMgr>.instance.GetLocale(70046).title, Immortal<LowDataMgr>.instance.GetLocale(70077).title, delegate{}, null, string.Empty, string.Empty, false, true);
			}
			else
			{
				ResChampionBridgeTargetList data = message as ResChampionBridgeTargetList;

				ChampionBridgeEnemyInfo tmp = null;

				listEnemy.Clear();
				for( int i = 0 ; i < data.listBridgeChar.Count ; ++i )
				{
					tmp = new ChampionBridgeEnemyInfo();
					tmp.nCuid = data.listBridgeChar[i].nCuid;
					tmp.nCid = data.listBridgeChar[i].nCid;
					tmp.strName = data.listBridgeChar[i].strNick;
					tmp.nLv = data.listBridgeChar[i].nLv;
					tmp.nRank = data.listBridgeChar[i].nRanking;
					tmp.nRankId = data.listBridgeChar[i].nRankId;
					tmp.nCostume = data.listBridgeChar[i].nEquipCostume;
					tmp.WeaponId = data.listBridgeChar[i].nWeaponId;
					tmp.WeaponEnchantCount = data.listBridgeChar[i].nWeaponEnchantCount;
					if( string.IsNullOrEmpty(data.listBridgeChar[i].strGuildName) )
					{
						tmp.strGuildName = Immortal<LowDataMgr>.instance.GetLocale(100001).title;
					}
					else
					{
						tmp.strGuildName = data.listBridgeChar[i].strGuildName;
					}
					listEnemy.Add(tmp);
				}
				listEnemy.Sort(delegate(ChampionBridgeEnemyInfo data1, ChampionBridgeEnemyInfo data2) {
					return data1.nRank.CompareTo(data2.nRank);		// ASC
				});

				setEnemyInfos();

				EmptyUnitLbl.gameObject.SetActive(listEnemy == null || listEnemy.Count <= 0);
			}
		});
	}
	#endregion

	#region 슬롯에 뿌리기
	private void initEnemySlot()
	{
		if (tsEnemyUnitParent == null)
			tsEnemyUnitParent = new Transform[goEnemyGroup.Length];
		if (sprEnemyRank == null)
			sprEnemyRank = new UISprite[goEnemyGroup.Length];
		if (label_EnemyRankName == null)
			label_EnemyRankName = new UILabel[goEnemyGroup.Length];
		if (label_EnemyRanking == null)
			label_EnemyRanking = new UILabel[goEnemyGroup.Length];
		if (label_EnemyName == null)
			label_EnemyName = new UILabel[goEnemyGroup.Length];
		if (label_EnemyLv == null)
			label_EnemyLv = new UILabel[goEnemyGroup.Length];
		if (label_EnemyGuild == null)
			label_EnemyGuild = new UILabel[goEnemyGroup.Length];
		if ( label_Btn_Challenge == null )
			label_Btn_Challenge = new UILabel[goEnemyGroup.Length];

		for (int i = 0; i < goEnemyGroup.Length; i++)
		{
			// Model parents are matched to slots by child order, so goModelGroup needs at least as
			// many children as goEnemyGroup has entries.
			tsEnemyUnitParent[i] = goModelGroup.transform.GetChild(i).transform;
			sprEnemyRank[i] = goEnemyGroup[i].transform.FindChild("sprRankEmblem").GetComponent<UISprite>();
			label_EnemyRankName[i] = goEnemyGroup[i].transform.FindChild("label_RankName").GetComponent<UILabel>();
			label_EnemyRanking[i] = goEnemyGroup[i].transform.FindChild("label_Rank").GetComponent<UILabel>();
			label_EnemyName[i] = goEnemyGroup[i].transform.FindChild("label_NickName").GetComponent<UILabel>();
			label_EnemyLv[i] = goEnemyGroup[i].transform.FindChild("label_Lv").GetComponent<UILabel>();
			label_EnemyGuild[i] = goEnemyGroup[i].transform.FindChild("label_GuildName").GetComponent<UILabel>();
			label_Btn_Challenge[i] = goEnemyGroup[i].transform.FindChild("btn_Battle").GetComponentInChildren<UILabel>();

			// The slot index is stored on the object so OnClick_Challenge can look up listEnemy by
			// that index.
			UIParameter.Get(goEnemyGroup[i]).intValue = i;
			UIEventListener.Get(goEnemyGroup[i]).onClick = OnClick_Challenge;
		}
	}

	private void initBaseLabel()
	{
		label_Title.text = Immortal<LowDataMgr>.instance.GetLocale(8002001).title;
		label_Btn_History.text = Immortal<LowDataMgr>.instance.GetLocale(70070).title;
		label_btn_Refresh.text = Immortal<LowDataMgr>.instance.GetLocale(70071).title;

		for( int i = 0 ; i < label_Btn_Challenge.Length ; ++i )
			label_Btn_Challenge[i].text = Immortal<LowDataMgr>.instance.GetLocale(70072).title;
	} 
	
	private void setRankLabel()
	{
		ulong tmp = Immortal<NetData>.instance.nChampionBridgeRanking;
		// A ranking of zero means no rank yet and is shown as a dash.
		if( tmp != 0 )
		{
			label_MyRank.text = string.Format("{0} : {1}", Immortal<LowDataMgr>.instance.GetLocale(70069).title, tmp.ToString("N0"));
		}
		else
		{
			label_MyRank.text = string.Format("{0} : - ", Immortal<LowDataMgr>.instance.GetLocale(70069).title);
		}
	}
	#endregion

	#region 버튼 클릭
	// 도전하기
	private void OnClick_Challenge(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound ("ui_main", "UI", 1.0f);
		int nSlotNum = UIParameter.Get (go).intValue;
		
		NetData.TicketData tmpData = Immortal<NetData>.instance.GetTicket ( eTicket.ChampionBridge_Ticket );
		if (tmpData != null )
		{
			string strMsg = string.Format ( Immortal<LowDataMgr>.instance.GetLocale(70073).title, listEnemy[nSlotNum].strName );
			// Reset so that a normal entry is sent unless a paid entry is chosen.
			isCostEnter = false;


			ContestLowData.BaseInfoInfo contestInfo = Immortal<LowDataMgr>.instance.GetContestInfo ( 102 );
			
			if(contestInfo != null)
			{
				// Free tickets are used first; the purchase path is only reached once they run
				// out.
				if(tmpData.FreeRemainCount <= 0)
				{
					if(tmpData.PayRemainCount <= 0)
					{
						Immortal<UIMgr>.instance.ShowToastMessagePanel (Immortal<LowDataMgr>.instance.GetLocale(70027).title);
						return;
					}
					else
					{
						// The next price is indexed by how many paid tickets are already used:
						// with 5 prices and 3 paid left, nBuyCount is 2 and list[2] is the cost.
						int nBuyCount = contestInfo.ticketPrice.list.Count - (int)tmpData.PayRemainCount;
						// A negative count, from more remaining than listed prices, is clamped to
						// the first price.
						if(nBuyCount < 0)
							nBuyCount = 0;
						
						int nCost = 0;
						// If the price text does not parse, no purchase popup opens and the flow
						// falls through to the normal challenge popup.
						if( int.TryParse(contestInfo.ticketPrice.list[ nBuyCount ], out nCost ) )
						{
							UIMgr.OpenPopup ( string.Empty, string.Format(Immortal<LowDataMgr>.instance.GetLocale(70250).title, nCost),
							                 delegate()
							                 {
								//재화차감
								if( Immortal<NetData>.instance._AssetData.nRuby < nCost )
								{
									UIMgr.OpenGoodsLackPopup ( eCostType.RUBY, delegate()
									                          {
										UIMgr.OpenStorePremium ( ePreStoreType.RUBY );
										Hide ();
									});
									return;
								}
								
								else
								{
									Immortal<UIMgr>.instance.ShowIndicatorPanel (true);
									Immortal<MClient>.instance.EnterDungeonFreeTicketBuy (landario.TicketType.ChampionBridge_Ticket, 1, delegate(object message)
									                                                      {
										Immortal<UIMgr>.instance.ShowIndicatorPanel (false);
										
										if( message is darkload_common_info.ResError )
										{
											return;
										}
										//성공
										setChallengeCount ();
										Immortal<UIMgr>.instance.ShowToastMessagePanel ( Immortal<LowDataMgr>.instance.GetLocale (70251).title );
									});
								}
							}, delegate()
							                 {
							}, Immortal<LowDataMgr>.instance.GetLocale (70028).title, string.Empty, false, true);
							
							// Buying a ticket ends this click; the player taps the slot again to
							// challenge with the new ticket.
							return;
						}
					}

				}

			}

			
			//팝업 호출
			UIMgr.OpenIntroRequestPopup( string.Empty, strMsg, strUseTicetIconName, tmpData.FreeRemainCount, (uint)nUseTicketCnt, null, delegate() {
				SendProtocol ( listEnemy[nSlotNum].nCuid );
			}, delegate() {}, Immortal<LowDataMgr>.instance.GetLocale(70028).title, string.Empty, false );
		}
		else
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(70027).title);
		}
	}
	
	private void SendProtocol(ulong nCuid)
	{
		// A challenge is refused while the leader is in battle mode.
		if( Immortal<CharacterMgr>.instance.Leader.BattleMode() )
		{
			Immortal<UIMgr>.instance.ShowToastMessagePanel ( Immortal<LowDataMgr>.instance.GetLocale ( 30054 ).title );
			return;
		}
		
		Immortal<UIMgr>.instance.ShowIndicatorPanel (true);
		Immortal<MClient>.instance.ChampionBridge (nCuid, isCostEnter, delegate(object message)
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel (false);
		
			if (message is ResError)
			{
				LowDataMgr lowMgr = Immortal<LowDataMgr>.instance;
				switch ((message as ResError).eError)
				{
				case NetError.CHAMPION_BRIDGE_NOT_WIN_TARGET:
					UIMgr.OpenPopup(lowMgr.GetLocale(70046).title, lowMgr.GetLocale(70074).title, delegate
					{
					}, null, string.Empty, string.Empty, false, true);
					break;
				case NetError.CHAMPION_BRIDGE_NOT_EXIST_TARGET:
					UIMgr.OpenPopup(lowMgr.GetLocale(70046).title, lowMgr.GetLocale(70075).title, delegate
					{
					}, null, string.Empty, string.Empty, false, true);
					break;
					
				// The ranks swapped since the list was loaded, so the list is refreshed once the
				// popup closes.
				case NetError.CHAMPION_BRIDGE_TARGET_MY_RANK_INVERT:
					UIMgr.OpenPopup(lowMgr.GetLocale(70046).title, lowMgr.GetLocale(70463).title, delegate
					{
						RefreshEnemyList();
					}, null, string.Empty, string.Empty, false, true);
					break;
				default:
					UIMgr.OpenPopup(lowMgr.GetLocale(70046).title, lowMgr.GetLocale(70076).title, delegate
					{
					}, null, string.Empty, string.Empty, false, true);
					break;
				}
			}

			else
			{
				// The panel is closed only after the arena action runs.
				Immortal<SceneManagerCustom>.instance.ActionEvent(_ACTION.GO_ARENA, delegate()
				{
					Close();
					
				});
			}
		});
	}
	
	// 정보(기록)
	private void OnClick_Btn_History(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound ("ui_main", "UI", 1.0f);
		Immortal<UIMgr>.instance.ShowIndicatorPanel (true);
		Immortal<MClient>.instance.GetChampionBridgeHistory (delegate(object message) 
		                                                     {
			Immortal<UIMgr>.instance.ShowIndicatorPanel (false);
			if( message is ResError )
			{
				UIMgr.OpenPopup( Immortal<LowDataMgr>.instance.GetLocale(70046).title, "ERROR", delegate{}, null, string.Empty, string.Empty, false, true);
			}
			else
			{
				var champBridgeHistory = UIMgr.Open ("ChampionBridge/ChampionBridgeHistoryPanel");
				System.Action callback = delegate() {};
				champBridgeHistory.GetComponent<ChampionBridgeHistoryPanel> ().CloseCallBack = callback;
			}
		});
	}

	// 새로고침
	private void OnClick_Btn_Refresh(GameObject go)
	{
        // Refresh is throttled to one request every 3 seconds of game time.
        if (ClickTime > Time.time)
            return;

        ClickTime = Time.time + 3.0f;
        
        Immortal<SoundHelper>.instance.PlaySound ( "ui_main", "UI", 1.0f );
		RefreshEnemyList ();
	}
	
	private void RefreshEnemyList()
	{
		Immortal<UIMgr>.instance.ShowIndicatorPanel (true);
		Immortal<MClient>.instance.ChampionBridgeTargetList (delegate(object message) 
		{
			Immortal<UIMgr>.instance.ShowIndicatorPanel (false);
			
			if( message is ResError )
			{
				UIMgr.OpenPopup( Immortal<LowDataMgr>.instance.GetLocale(70046).title, Immortal<LowDataMgr>.instance.GetLocale(70077).title, delegate{}, null, string.Empty, string.Empty, false, true);
			}
			else
			{
				ResChampionBridgeTargetList data = message as ResChampionBridgeTargetList;
				
				ChampionBridgeEnemyInfo tmp = null;
				
				listEnemy.Clear();
				for( int i = 0 ; i < data.listBridgeChar.Count ; ++i )
				{
					tmp = new ChampionBridgeEnemyInfo();
					tmp.nCuid = data.listBridgeChar[i].nCuid;
					tmp.nCid = data.listBridgeChar[i].nCid;
					tmp.strName = data.listBridgeChar[i].strNick;
					tmp.nLv = data.listBridgeChar[i].nLv;
					tmp.nRank = data.listBridgeChar[i].nRanking;
					tmp.nRankId = data.listBridgeChar[i].nRankId;
					tmp.nCostume = data.listBridgeChar[i].nEquipCostume;
					tmp.WeaponId = data.listBridgeChar[i].nWeaponId;
					tmp.WeaponEnchantCount = data.listBridgeChar[i].nWeaponEnchantCount;
					if( string.IsNullOrEmpty(data.listBridgeChar[i].strGuildName) )
					{
						tmp.strGuildName = Immortal<LowDataMgr>.instance.GetLocale(100001).title;
					}
					else
					{
						tmp.strGuildName = data.listBridgeChar[i].strGuildName;
					}
					listEnemy.Add(tmp);
				}
				listEnemy.Sort(delegate(ChampionBridgeEnemyInfo data1, ChampionBridgeEnemyInfo data2) {
					return data1.nRank.CompareTo(data2.nRank);		// ASC
				});

				setEnemyInfos();
            }
		});
	}
	
	// 이전
	private void OnClick_Prev(GameObject go)
	{
		Immortal<SoundHelper>.instance.PlaySound ( "ui_cancel", "UI", 1.0f );
		Immortal<UIMgr>.instance.Prev ( 1 );
	}
	#endregion

	private void setEnemyInfos()
	{
		for(int i = 0; i < goEnemyGroup.Length; i++)
		{
			setEnemyInfo(i);
		}
	}

	private void setEnemyInfo(int nSlotNum)
	{
		// Guards against slot numbers beyond the configured slot groups.
		if (goEnemyGroup.Length <= nSlotNum)
			return;
		
		// Slots without a rival are hidden, so fewer than goEnemyGroup.Length rivals leaves
		// trailing slots empty.
		if( listEnemy == null || listEnemy.Count <= nSlotNum )
		{
			goEnemyGroup[nSlotNum].gameObject.SetActive(false);
			return;
		}
		else
		{
			goEnemyGroup[nSlotNum].gameObject.SetActive(true);
		}


		// Any model left in this slot is destroyed first so a reload does not stack models.
		for( int i = 0 ; i < tsEnemyUnitParent[nSlotNum].childCount ; ++i )
			Destroy( tsEnemyUnitParent[nSlotNum].GetChild(i).gameObject );
		
		uint resourceId = Immortal<LowDataMgr>.instance.GetUnitData(listEnemy[nSlotNum].nCid).resourceId;
		
		// An equipped costume overrides the base model; without one, a level based transform model
		// is used if one exists.
		if (listEnemy[nSlotNum].nCostume > 0)
		{
			resourceId = listEnemy[nSlotNum].nCostume;
		}
		else
		{
			CharacterLowData.TransformInfo tmpTraninfo = Immortal<LowDataMgr>.instance.GetTransformInfo(Immortal<LowDataMgr>.instance.GetUnitData(listEnemy[nSlotNum].nCid).classId, (uint)listEnemy[nSlotNum].nLv);
			if (tmpTraninfo != null) resourceId = tmpTraninfo.resourceId;
		}
		
		// Models are forced to an opaque specular shader with fixed colour and gloss so they look
		// the same under the panel's lighting.
		UIHelper.LoadResourceUnit(resourceId, tsEnemyUnitParent[nSlotNum], new Vector3(0, -125, -300), delegate(GameObject obj) {
			Shader tmpShader = Shader.Find("Standard (Specular setup)");
			obj.GetComponent<BoxCollider>().enabled = false;
			SkinnedMeshRenderer[] tmpArr = obj.GetComponentsInChildren<SkinnedMeshRenderer>();
			
			for (int k = 0; k < tmpArr.Length; ++k)
			{
				for (int j = 0; j < tmpArr[k].materials.Length; ++j)
				{
					tmpArr[k].materials[j].shader = tmpShader;
					UIHelper.ChangeShaderRenderType(tmpArr[k].materials[j], UIHelper.BlendMode.Opaque);
					tmpArr[k].materials[j].SetColor("_Color", new Color(242/255.0f, 242/255.0f, 242/255.0f));
					tmpArr[k].materials[j].SetColor("_SpecColor", new Color(17/255.0f, 17/255.0f, 17/255.0f));
					tmpArr[k].materials[j].SetFloat("_Glossiness", 0.779f);
				}
			}
			

			UIHelper.SetWeaponEffect(obj, listEnemy[nSlotNum].WeaponId, listEnemy[nSlotNum].WeaponEnchantCount);
		}, 150, "idle_01", false);

		label_EnemyRanking[nSlotNum].text = string.Format("{0}위", listEnemy[nSlotNum].nRank.ToString("N0"));
		setRankInfo(nSlotNum);
		label_EnemyName[nSlotNum].text = listEnemy[nSlotNum].strName;
		label_EnemyLv[nSlotNum].text = string.Format("Lv.{0}", listEnemy[nSlotNum].nLv);
		label_EnemyGuild[nSlotNum].text = string.Format("[{0}]", listEnemy[nSlotNum].strGuildName);
	}
	
	private void setRankInfo(int nSlotNum)
	{
		sprEnemyRank[nSlotNum].spriteName = UIHelper.GetChampionBridgeIconName(listEnemy[nSlotNum].nRankId);
		sprEnemyRank[nSlotNum].MakePixelPerfect();
		// MakePixelPerfect resets the sprite size, so the scale is set after it.
		sprEnemyRank[nSlotNum].transform.localScale = Vector3.one * 0.7f;
		label_EnemyRankName[nSlotNum].text = UIHelper.GetChampionBridgeRankName(listEnemy[nSlotNum].nRankId);
	}

	// 투기장
	#region 도전횟수
	private void setChallengeCount()
	{
		// The challenge label is only shown when ticket data exists; otherwise it keeps its
		// previous state.
		NetData.TicketData nData = Immortal<NetData>.instance.GetTicket ( eTicket.ChampionBridge_Ticket );
		if (nData != null )
		{
			label_ChallengeCnt.gameObject.SetActive(true);
			label_ChallengeCnt.text = string.Format ("{0} : {1}", Immortal<LowDataMgr>.instance.GetLocale (65003).title, nData.FreeRemainCount);
		}
	}
	#endregion
}

#if false // repeat of ChampionBridgeEnemyInfo.cs (the uint copy builds)
public class ChampionBridgeEnemyInfo
{
	public ulong nCuid;
	public int nCid;
	public string strName;
	public int nLv;
	public uint nRank;
	public uint nRankId;
	public uint nCostume;
	public string strGuildName;
	public uint WeaponId;
	public int WeaponEnchantCount;
}
#endif
