/*
 * Shows guild raid rankings in three side-by-side lists, one per raid content id. LateInit hides
 * the content and requests the ranking from the server. On an error reply it shows a popup and
 * keeps the content hidden; otherwise it reveals the content and rebuilds all three lists from the
 * shared ranking data. Each list is filtered by content id, sorted, bound to a pooled paging grid
 * whose callback fills rows by index, and given an empty-state label. The three lists, pagers and
 * callbacks repeat the same logic, each with its own fields.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class GuildRaidRankPanel : UIBasePanel
{
	public GameObject Center;
	public GameObject BackBtn;

    public UILabel			TitleLbl;

	public UILabel			RankTitleLbl1;			// 길드 1번 이벤트 타이틀
	public UILabel			RankTitleLbl2;			// 길드 2번 이벤트 타이틀
	public UILabel			RankTitleLbl3;			// 길드 3번 이벤트 타이틀

	public UILabel 			EnptyRankLbl1;          // 길드 레이드 랭킹 1 Empty Label
	public UILabel 			EnptyRankLbl2;          // 길드 레이드 랭킹 2 Empty Label
	public UILabel 			EnptyRankLbl3;          // 길드 레이드 랭킹 3 Empty Label

	public UIScrollView		RankScroll1;
	public UIScrollView		RankScroll2;
	public UIScrollView		RankScroll3;

	public UIGrid			RankGrid1;
	public UIGrid			RankGrid2;
	public UIGrid			RankGrid3;

	public GameObject 		GuildRaidRankContentPref;

	/// <summary>
	/// Filtered, sorted copies that the paging callbacks index into; each rebuild clears them
	/// first, so repeated builds never duplicate entries.
	/// </summary>
	private List<NetData.GuildRaidRankInfo>	ListRank1		= new List<NetData.GuildRaidRankInfo>();
	private List<NetData.GuildRaidRankInfo>	ListRank2 		= new List<NetData.GuildRaidRankInfo>();
	private List<NetData.GuildRaidRankInfo>	ListRank3 		= new List<NetData.GuildRaidRankInfo>();
	/// <summary>
	/// Created on the first build and kept; later builds only pass the new count through NowCreate.
	/// </summary>
	private ObjectPaging RankPaging1;
	private ObjectPaging RankPaging2;
	private ObjectPaging RankPaging3;

	public override void Init()
	{
		base.Init();
		
		// Fixed text, unlike the other labels, which come from the locale table.
		TitleLbl.text = "길드 레이드 랭킹";

		EnptyRankLbl1.text = Immortal<LowDataMgr>.instance.GetLocale(70479).title;
		EnptyRankLbl2.text = Immortal<LowDataMgr>.instance.GetLocale(70479).title;
		EnptyRankLbl3.text = Immortal<LowDataMgr>.instance.GetLocale(70479).title;
		
		RankTitleLbl1.text = Immortal<LowDataMgr>.instance.GetLocale(104501).title;
		RankTitleLbl2.text = Immortal<LowDataMgr>.instance.GetLocale(104502).title;
		RankTitleLbl3.text = Immortal<LowDataMgr>.instance.GetLocale(104503).title;


		// The back button plays the cancel sound and steps back one UI level.
		UIEventListener.Get(BackBtn).onClick = delegate(GameObject sender)
		{
			Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
			Immortal<UIMgr>.instance.Prev(1);
		};
	}

	public override void LateInit()
	{
		base.LateInit();

		// Hidden until the reply arrives; an error reply leaves it hidden.
		Center.SetActive(false);

		Immortal<MClient>.instance.GetGuildRaidRankingInfo(delegate (object message)
        {
            if (message is darkload_common_info.ResError)
            {
                // The popup's confirm callback is empty, so closing the popup leaves this panel
                // unchanged.
                UIMgr.OpenPopup(string.Empty, UIHelper.GetNetErrorMessage((message as darkload_common_info.ResError).eError), delegate ()
                {
                },null,string.Empty,string.Empty,false, true);
            }
            else
            {
                Center.SetActive(true);

			    // All three builds read the same ListGuildRank and differ only in content id and
			    // target widgets.
			    CreateRank1List();
			    CreateRank2List();
			    CreateRank3List();
            }
		});
	}

	private void CreateRank1List()
    {
        ListRank1.Clear();

        List<NetData.GuildRaidRankInfo> tempList = Immortal<NetData>.instance._guildRaidDungeonInfo.ListGuildRank;

        for (int i = 0; i < tempList.Count; i++)
        {
            // Only entries for content 7050001u belong to this list; the other two lists use
            // 7050002u and 7050003u.
            if (tempList[i].contentsid_i == 7050001u)
            {
                ListRank1.Add(tempList[i]);
            }
        }

        // Ascending by clear_bi, so the smallest value gets rank 1: values 300 and 120 sort as 120
        // then 300. List.Sort is not stable, so ties may come out in any order.
        ListRank1.Sort((NetData.GuildRaidRankInfo tmp1, NetData.GuildRaidRankInfo tmp2) =>
        {
            return tmp1.clear_bi.CompareTo(tmp2.clear_bi);
        });

        if (RankScroll1.transform.localPosition != Vector3.zero)
        {
            RankScroll1.SetPanelPos(Vector3.zero);
        }

        if (RankPaging1 == null)
        {
            // Built once with this list's scroll view, grid, row prefab and callback; later calls
            // reuse it.
            RankPaging1 = ObjectPaging.CreatePagingPanel(RankScroll1.gameObject, RankGrid1.gameObject, GuildRaidRankContentPref, 1, 9, ListRank1.Count, 1f, GuildRaidRank1PagingCallBack, ObjectPaging.eScrollType.Vertical, false);
        }
        else
        {
            RankPaging1.NowCreate(ListRank1.Count);
        }

        // ResetPosition runs with the view enabled; afterwards dragging stays on only above five
        // entries, so 5 rows are fixed and 6 rows scroll.
        RankScroll1.enabled = true;
        RankScroll1.ResetPosition();
        RankScroll1.enabled = ListRank1.Count > 5;
        
        // The empty label shows only when no entry matched this content id.
        EnptyRankLbl1.gameObject.SetActive(ListRank1.Count <= 0);
    }

	private void GuildRaidRank1PagingCallBack(int idx, GameObject sender)
    {
        GuildRaidRankContent ret = sender.GetComponent<GuildRaidRankContent>();

        // An index at or past the list's count clears the row with Init(null); other rows get
        // their entry and a 1-based rank, so index 0 shows rank 1.
        if (ListRank1.Count > idx)
        {
            ret.Init(ListRank1[idx], idx + 1);
        }
        else
        {
            ret.Init(null);
        }
    }

	private void CreateRank2List()
    {
        ListRank2.Clear();

        List<NetData.GuildRaidRankInfo> tempList = Immortal<NetData>.instance._guildRaidDungeonInfo.ListGuildRank;

        for (int i = 0; i < tempList.Count; i++)
        {
            // Second list: content 7050002u, with the same sort, paging and empty label handling
            // as the first.
            if (tempList[i].contentsid_i == 7050002u)
            {
                ListRank2.Add(tempList[i]);
            }
        }

        ListRank2.Sort((NetData.GuildRaidRankInfo tmp1, NetData.GuildRaidRankInfo tmp2) =>
        {
            return tmp1.clear_bi.CompareTo(tmp2.clear_bi);
        });

        if (RankScroll2.transform.localPosition != Vector3.zero)
        {
            RankScroll2.SetPanelPos(Vector3.zero);
        }

        if (RankPaging2 == null)
        {
            RankPaging2 = ObjectPaging.CreatePagingPanel(RankScroll2.gameObject, RankGrid2.gameObject, GuildRaidRankContentPref, 1, 9, ListRank2.Count, 1f, GuildRaidRank2PagingCallBack, ObjectPaging.eScrollType.Vertical, false);
        }
        else
        {
            RankPaging2.NowCreate(ListRank2.Count);
        }

        RankScroll2.enabled = true;
        RankScroll2.ResetPosition();
        RankScroll2.enabled = ListRank2.Count > 5;
        
        EnptyRankLbl2.gameObject.SetActive(ListRank2.Count <= 0);
    }

	/// <summary>
	/// Same binding as the first list, over ListRank2.
	/// </summary>
	private void GuildRaidRank2PagingCallBack(int idx, GameObject sender)
    {
        GuildRaidRankContent ret = sender.GetComponent<GuildRaidRankContent>();

        if (ListRank2.Count > idx)
        {
            ret.Init(ListRank2[idx], idx + 1);
        }
        else
        {
            ret.Init(null);
        }
    }

	private void CreateRank3List()
    {
        ListRank3.Clear();

        List<NetData.GuildRaidRankInfo> tempList = Immortal<NetData>.instance._guildRaidDungeonInfo.ListGuildRank;

        for (int i = 0; i < tempList.Count; i++)
        {
            // Third list: content 7050003u, built the same way as the first.
            if (tempList[i].contentsid_i == 7050003u)
            {
                ListRank3.Add(tempList[i]);
            }
        }

        ListRank3.Sort((NetData.GuildRaidRankInfo tmp1, NetData.GuildRaidRankInfo tmp2) =>
        {
            return tmp1.clear_bi.CompareTo(tmp2.clear_bi);
        });

        if (RankScroll3.transform.localPosition != Vector3.zero)
        {
            RankScroll3.SetPanelPos(Vector3.zero);
        }

        if (RankPaging3 == null)
        {
            RankPaging3 = ObjectPaging.CreatePagingPanel(RankScroll3.gameObject, RankGrid3.gameObject, GuildRaidRankContentPref, 1, 9, ListRank3.Count, 1f, GuildRaidRank3PagingCallBack, ObjectPaging.eScrollType.Vertical, false);
        }
        else
        {
            RankPaging3.NowCreate(ListRank3.Count);
        }

        RankScroll3.enabled = true;
        RankScroll3.ResetPosition();
        RankScroll3.enabled = ListRank3.Count > 5;
        
        EnptyRankLbl3.gameObject.SetActive(ListRank3.Count <= 0);
    }

	/// <summary>
	/// Same binding as the first list, over ListRank3.
	/// </summary>
	private void GuildRaidRank3PagingCallBack(int idx, GameObject sender)
    {
        GuildRaidRankContent ret = sender.GetComponent<GuildRaidRankContent>();

        if (ListRank3.Count > idx)
        {
            ret.Init(ListRank3[idx], idx + 1);
        }
        else
        {
            ret.Init(null);
        }
    }
}
