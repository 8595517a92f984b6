/*
 * Shows the player's VIP level, progress toward the next level, and a horizontally paged list of
 * all VIP grades. LateInit fills the header and progress bar from the player's VIP data and grade
 * table, then calls CreateList to rebuild the sorted grade list that the paging callback reads by
 * index. Each paged slot is a VIPContent filled by PagingCallBack; the store button opens the VIP
 * store only for players with a VIP level above 0.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// VIP UI
/// </summary>
public class VIPPanel : UIBasePanel
{
    #region 인스펙터
    /// <summary>
    /// 닫기버튼
    /// </summary>
    public GameObject CloseBtn = null;
    /// <summary>
    /// 상점가기
    /// </summary>
    public GameObject GoStoreBtn = null;

    /// <summary>
    /// 타이틀
    /// </summary>
    public UILabel TitleLbl = null;
    /// <summary>
    /// 서브 타이틀
    /// </summary>
    public UILabel SubTitleLbl = null;
    /// <summary>
    /// 프로그래스 카운트
    /// </summary>
    public UILabel ProgressCntLbl = null;
    /// <summary>
    /// 프로그래스 배
    /// </summary>
    public UIProgressBar VipProgressBar = null;

    /// <summary>
    /// 스크롤뷰
    /// </summary>
    public UIScrollView ScrollView = null;
    /// <summary>
    /// 그리드
    /// </summary>
    public UIGrid Grid = null;
    /// <summary>
    /// VIP 컨텐츠
    /// </summary>
    public GameObject VipContentPref = null;
    #endregion

    #region 인스턴스 변수
    /// <summary>
    /// 페이징
    /// </summary>
    private ObjectPaging Paging = null;
    /// <summary>
    /// VIP 등급 리스트
    /// </summary>
    private List<VipLowData.VipGradeInfo> ListVipGradeInfo = new List<VipLowData.VipGradeInfo>();
    /// <summary>
    /// Vip 포인트숫자
    /// </summary>
    private uint MaxVipAmount = 0;
    #endregion

    /// <summary>
    /// 초기화
    /// </summary>
    public override void Init()
    {
        // Only the listeners are set here, while all data-driven text is filled in LateInit.
        base.Init();

        UIEventListener.Get(CloseBtn).onClick = delegate (GameObject sender)
        {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel");

            Close();
        };

        UIEventListener.Get(GoStoreBtn).onClick = delegate (GameObject sender)
        {
            // At VIP level 0 only a toast is shown; otherwise this panel is hidden and the VIP
            // store opens.
            if (0 < Immortal<NetData>.instance.vipData.VipLevel)
            {
                Hide();
                UIMgr.OpenStoreRegular(eRegularStoreType.Vip);
            }
            else
            {
                string str9 = Immortal<LowDataMgr>.instance.GetLocale(70091u).title;
                Immortal<UIMgr>.instance.ShowToastMessagePanel(str9);
            }
        };
    }

    /// <summary>
    /// 뒤로가기
    /// </summary>
    public override PrevReturnType Prev()
    {
        // Back closes the panel itself and returns Not, so the caller takes no further back
        // action.
        Close();
        return PrevReturnType.Not;
    }
    /// <summary>
    /// 후속초기화
    /// </summary>
    public override void LateInit()
    {
        base.LateInit();

        TitleLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70092u).title, Immortal<NetData>.instance.vipData.VipLevel);

        MaxVipAmount = 0;
        // Below level 15 progress is measured against the next grade's purchase points; at 15 or
        // above the bar is shown full.
        if (Immortal<NetData>.instance.vipData.VipLevel < 15)
        {
            // The next grade's record sets the target, e.g. level 3 reads grade 4.
            var vipGradeInfo = Immortal<LowDataMgr>.instance.GetVipGradeInfo((byte)(Immortal<NetData>.instance.vipData.VipLevel + 1));
            if (null != vipGradeInfo)
            {
                MaxVipAmount = vipGradeInfo.purchasePoint;
            }

            // Text set before the target check, so it stays with 0 when the next grade has no
            // record.
            SubTitleLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70095u).title, MaxVipAmount);

            VipProgressBar.value = 0;
            // With a target of 0 the bar stays at 0 and the count label keeps its old text.
            if (0 < MaxVipAmount)
            {
                SubTitleLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70095u).title, (MaxVipAmount - Immortal<NetData>.instance.vipData.Amount));

                // E.g. amount 300 toward 1000 sets the bar to 0.3, shows 700 remaining and the
                // label "300/1000".
                VipProgressBar.value = Immortal<NetData>.instance.vipData.Amount / (float)MaxVipAmount;
                ProgressCntLbl.text = string.Format("{0}/{1}", Immortal<NetData>.instance.vipData.Amount, MaxVipAmount);
            }
        }
        else
        {
            // At the top level the current grade's points fill the count label's denominator.
            var vipGradeInfo = Immortal<LowDataMgr>.instance.GetVipGradeInfo((byte)(Immortal<NetData>.instance.vipData.VipLevel));
            if (null != vipGradeInfo)
            {
                MaxVipAmount = vipGradeInfo.purchasePoint;
            }

            SubTitleLbl.text = Immortal<LowDataMgr>.instance.GetLocale(70094u).title;
            VipProgressBar.value = 1;
            ProgressCntLbl.text = string.Format("{0}/{1}", Immortal<NetData>.instance.vipData.Amount, MaxVipAmount);
        }

        // Recreating the list here lets the lock and highlight states on the cards match the
        // current VIP level.
        CreateList(true);
    }

    /// <summary>
    /// 리스트 생성
    /// </summary>
    /// <param name="_repos"></param>
    private void CreateList(bool _repos = true)
    {
        // The list is rebuilt each time, and PagingCallBack reads it by index.
        ListVipGradeInfo.Clear();
        var vipGradeInfoList = Immortal<LowDataMgr>.instance.GetVipGradeInfoList();
        for (int i = 0; i < vipGradeInfoList.Count; i++)
        {
            ListVipGradeInfo.Add(vipGradeInfoList[i]);
        }

        // Ascending grade order lets the paging index match the grade sequence.
        ListVipGradeInfo.Sort((tmp1, tmp2) => tmp1.grade.CompareTo(tmp2.grade));

        //페이징 포지션 초기화
        if (ScrollView.transform.localPosition != Vector3.zero)
        {
            // The scroll view is moved back to the origin before paging is built or refreshed.
            ScrollView.SetPanelPos(Vector3.zero);
        }

        //페이징 생성
        if (null == Paging)
        {
            // The paging panel is created only once; later calls refresh it with the new count.
            Paging = ObjectPaging.CreatePagingPanel(ScrollView.gameObject, Grid.gameObject, VipContentPref, 1, 6, ListVipGradeInfo.Count, 1f, PagingCallBack, ObjectPaging.eScrollType.Horizontal, false);
        }
        else
        {
            Paging.NowCreate(ListVipGradeInfo.Count);
        }

        if (_repos)
        {
            // The scroll view is enabled for the reset and then stays enabled only when there are
            // more than three grades.
            ScrollView.enabled = true;
            ScrollView.ResetPosition();
            ScrollView.enabled = ListVipGradeInfo.Count > 3;
        }
    }
    /// <summary>
    /// 페이징 콜백
    /// </summary>
    /// <param name="idx"></param>
    /// <param name="sender"></param>
    private void PagingCallBack(int idx, GameObject sender)
    {
        VIPContent _VIPContent = sender.GetComponent<VIPContent>();
        // Indexes past the list end get Init(null), which hides that slot's content.
        if (ListVipGradeInfo.Count > idx)
        {
            _VIPContent.Init(ListVipGradeInfo[idx]);

            // Only slots with a grade get the click handler.
            UIEventListener.Get(sender).onClick = OnClickVipSlot;
        }
        else
        {
            _VIPContent.Init(null);
        }
    }

    /// <summary>
    /// VIP 슬롯 클릭
    /// </summary>
    /// <param name="sender"></param>
    private void OnClickVipSlot(GameObject sender)
    {
        // Plays the click sound, then returns early if the clicked object has no VIPContent.
        Immortal<SoundHelper>.instance.PlaySound("ui_main");

        VIPContent _VipContent = sender.GetComponent<VIPContent>();
        if (null == _VipContent)
        {
            return;
        }
    }

}
