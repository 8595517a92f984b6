/*
 * Server picker panel. LateInit takes an optional completion action from the first panel
 * parameter, then CreateList copies the known servers, shuffles them and shows them in a paged
 * grid of SelectServerContent slots. Tapping a slot selects it unless the server is under check.
 * The select button stores the choice in NetData.SelectServerInfo, runs the action once and
 * closes. The refresh button asks for fresh server data at most once per three seconds and updates
 * the listed entries in place.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ServerChangePanel : UIBasePanel
{
	private List<NetData.ServerInfo> ListServerData = new List<NetData.ServerInfo>();

	public GameObject RefreshBtn;
	public GameObject SelectBtn;
	public GameObject CloseBtn;
	public GameObject NearestServerBtn;
	public UILabel TitleLbl;
	
	public UIScrollView ScrollView;
	public UIGrid Grid;
	private ObjectPaging Paging;
	public GameObject SelectServerContentPref;
	/// <summary>
	/// The highlighted slot and its server. When none is set, the first slot filled by the paging
	/// callback becomes the default.
	/// </summary>
	private SelectServerContent SelectServer;
	private NetData.ServerInfo SelectServerData;
	private uint SelectServerIdx = 0;
	private System.Action SelectServerCallBack;
	/// <summary>
	/// Blocks a new refresh request until three seconds after the last one started.
	/// </summary>
	bool _IsRefreshServer = false;
	
	public override void Init()
	{
		base.Init();
		
		TitleLbl.text = "서버 선택";
		NearestServerBtn.transform.FindChild("name").GetComponent<UILabel>().text = "최근 서버";

		UIEventListener.Get(CloseBtn).onClick = (GameObject sender)=>{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
			Close();
		};

		UIEventListener.Get(RefreshBtn).onClick = (GameObject sender)=>{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
			RefreshList();
		};

		UIEventListener.Get(SelectBtn).onClick = (GameObject sender)=>{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

			// With no server chosen the press does nothing and the panel stays open.
			if (SelectServerData == null)
				return;
			
			Immortal<NetData>.instance.SelectServerInfo = SelectServerData;//임시 저장

			if(SelectServerCallBack != null)
				SelectServerCallBack();
			// The action is cleared so it runs at most once per opening.
			SelectServerCallBack = null;

			Close();
		};

		UIEventListener.Get(NearestServerBtn).onClick = (GameObject sender)=>{
			Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
			Immortal<UIMgr>.instance.ShowToastMessagePanel(Immortal<LowDataMgr>.instance.GetLocale(100046).title);
		};
	}
	
	public override PrevReturnType Prev()
	{
		Close();
		return PrevReturnType.Not;
	}
	
	public override void LateInit()
	{
		base.LateInit();
		// Cleared first so an action from an earlier opening cannot carry over.
		SelectServerCallBack = null;
		if (this.parameters.Length > 0)
			SelectServerCallBack = parameters[0] as System.Action;
		
		CreateList(); 
	}
	
	private void CreateList(bool _repos=true)
	{
		ListServerData.Clear();
		for (int i = 0; i < Immortal<NetData>.instance._listServerInfo.Count; i++)
		{
			ListServerData.Add(Immortal<NetData>.instance._listServerInfo[i]);
		}
		
		// The list is shuffled into a random order, so the order of servers
		// differs on each build.
		for (int i = ListServerData.Count - 1; i > 0; i--)
		{
			// A Fisher–Yates shuffle that runs on every CreateList call. Random.Range with int
			// bounds excludes the maximum, so j falls in 0..i; for example, with four servers the
			// first step swaps the last entry with any of the four.
			int j = Random.Range(0, i + 1);
			NetData.ServerInfo tmp = ListServerData[i];
			ListServerData[i] = ListServerData[j];
			ListServerData[j] = tmp;
		}
		
		if (ScrollView.transform.localPosition != Vector3.zero)
		{
			ScrollView.SetPanelPos(Vector3.zero);
		}
		
		if (Paging == null)
		{
			Paging = ObjectPaging.CreatePagingPanel(
				ScrollView.gameObject, Grid.gameObject, SelectServerContentPref,
				2, 16, ListServerData.Count,
				1f, PagingCallBack, ObjectPaging.eScrollType.Vertical
				);
		}
		else
		{
			Paging.NowCreate(ListServerData.Count);
		}
		
		if (_repos)
		{
			// The view is enabled only so ResetPosition can act, then left enabled only for more
			// than 10 servers. Press(false) ends any drag still held from before.
			ScrollView.enabled = true;	// 포지션 초기화
			ScrollView.ResetPosition();
			ScrollView.enabled = (ListServerData.Count > 10);	
			ScrollView.Press(false);	// 밀고 있는 상태를 false로 만들어 줌.
		}
	}
	
	private void PagingCallBack(int idx, GameObject sender)
	{
		SelectServerContent Data = sender.GetComponent<SelectServerContent>();
		
		if(ListServerData.Count > idx)
		{
			Data.Init(ListServerData[idx]);
			
			UIEventListener.Get(sender).onClick = OnClickServerSlot;
			
			if(SelectServer == null)
			{
				SelectServer = Data;
				SelectServerData = Data.GetServerInfo;
			}
			
			// The highlight is shown where the server's nId equals SelectServerIdx.
			Data.SetSelect(SelectServerIdx == Data.GetServerInfo.nId);
		}
		else
			Data.Init();
	}

	void RefreshList()
	{
		if (_IsRefreshServer)
			return ;

		_IsRefreshServer = true;
		// The cooldown coroutine starts before the request, so it ends three seconds later whether
		// or not a reply has arrived.
		StartCoroutine(_RefreshList());
		Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
		Immortal<MClient>.instance.ServerListRefresh(
			(message) =>
			{
				Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
				if (message is darkload_common_info.ResError)
				{
					UIMgr.OpenPopup(string.Empty, UIHelper.GetNetErrorMessage(((darkload_common_info.ResError)message).eError), () => { });
					return ;
				}

				// Fresh entries are matched to listed ones by nId and copied in with SetData. The
				// shuffled order is kept, and a server not already listed is not added.
				for (int i = 0; i < Immortal<NetData>.instance._listServerInfo.Count; i++)
				{
					for (int j = 0; j < ListServerData.Count; j++)
					{
						if (ListServerData[j].nId == Immortal<NetData>.instance._listServerInfo[i].nId)
						{
							ListServerData[j].SetData(Immortal<NetData>.instance._listServerInfo[i]);
							break;
						}
					}
				}
				
				if (this.Paging != null)  {
					this.Paging.NowCreate(ListServerData.Count);
				}
			}
		);
	}

	IEnumerator _RefreshList()
	{
		yield return new WaitForSeconds(3f);
		_IsRefreshServer = false;
	}

	void OnClickServerSlot(GameObject sender)
	{
		Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
		
		SelectServerContent Data = sender.GetComponent<SelectServerContent>();
		if (Data == null || Data.GetServerInfo == null)
			return;

		if (Data.GetServerInfo.isCheck)
		{//선택 불가능
			// A server under check cannot be picked: its check message is shown and the current
			// selection stays as it was.
			UIMgr.OpenPopup(Immortal<LowDataMgr>.instance.GetLocale(70483).title, Data.GetServerInfo.strCheckMessage, () => { });
		}
		else
		{
			if (SelectServer != null )
				SelectServer.SetSelect(false);
			Data.SetSelect(true);
			SelectServer = Data;
			SelectServerData = Data.GetServerInfo;
		}
	}
}
