/*
 * Lists every leveling-guide entry in a horizontal paged scroll view of ContentAlertInPref slots.
 * Init loads and sorts the guide list and indexes the illustration textures by name. LateInit
 * reads the level-up flag and current level, then drawScrollView builds or refreshes the pager
 * and, after a level-up, scrolls toward the highest unlocked entry. The pager calls
 * pagingLvUpPaging for each slot, which gives the slot its record, the stored level, its texture
 * and callbackDirectMove; that callback starts a quick move and closes this panel when the move
 * completes.
 */
using UnityEngine;
using System.Collections.Generic;


public class ContentAlertPanel : UIBasePanel
{
    // ================================================================================================
    // Serialize Variable
    public UILabel label_Title;

    public GameObject go_Close;
    public UIScrollView scrollView;
    public UIGrid uiGrid;
    public GameObject goListInPref;

    public Texture[] ImgBackGroup;
    // ================================================================================================
    // Normal Variable    
    ObjectPaging paging_List = null;

    /// <summary>
    /// Read in LateInit and passed to every slot, so slots judge their lock state against this
    /// value.
    /// </summary>
    uint nCurrentLv;
    bool isLevelUp;

    List<LevelingGuideLowData.InfoInfo> guideList;

    /// <summary>
    /// Keyed by texture asset name; each record's img must match one of these names, or the indexer
    /// in pagingLvUpPaging throws KeyNotFoundException.
    /// </summary>
    Dictionary<string, Texture> dic_contentTexture = new Dictionary<string, Texture>();

    // ================================================================================================
    // Core Function
    public override void Init()
    {
        base.Init();

        guideList = Immortal<LowDataMgr>.instance.GetLevelingGuideInfo();
        // Ascending by openLevel, ties broken by array; the backward search in drawScrollView
        // relies on this order.
        guideList.Sort(
            delegate( LevelingGuideLowData.InfoInfo data1, LevelingGuideLowData.InfoInfo data2 ) {
                int nResult = data1.openLevel.CompareTo( data2.openLevel );

                if( nResult == 0 ) {
                    nResult = data1.array.CompareTo( data2.array );
                }

                return nResult;
            } );

        UIEventListener.Get( go_Close ).onClick = OnClick_Close;

        dic_contentTexture.Clear();

        for(int iNum = 0; iNum < ImgBackGroup.Length; iNum++) {
            // Dictionary.Add throws ArgumentException if two textures share a name.
            dic_contentTexture.Add(ImgBackGroup[iNum].name, ImgBackGroup[iNum]);
        }
    }

    public override void LateInit()
    {
        base.LateInit();

        UIMgr.bNeedLevelUpAlert = false;

        nCurrentLv = Immortal<NetData>.instance.MainUnit.nLv;
        isLevelUp = false;

        if(parameters != null && 0 < parameters.Length) {
            // Optional first parameter; without it the panel opens in its normal, non-level-up
            // mode.
            isLevelUp = (bool)parameters[0];
        }

        if(isLevelUp) {
            label_Title.text = Immortal<LowDataMgr>.instance.GetLocale(70248).title;
        } else {
            label_Title.text = Immortal<LowDataMgr>.instance.GetLocale(70247).title;
        }

        drawScrollView();
    }

    private void drawScrollView() {
        int nCellCount = 3;

        if (paging_List == null) {
            paging_List = ObjectPaging.CreatePagingPanel(scrollView.gameObject, uiGrid.gameObject, goListInPref,
                                                            1, nCellCount+3, guideList.Count, 0, pagingLvUpPaging, ObjectPaging.eScrollType.Horizontal);
        } else {
            // The pager is made once and reused on later openings, which only refresh its item
            // count.
            paging_List.NowCreate(guideList.Count);
        }

        // 현재 레벨에서 가장 높은 컨텐츠가 오픈된 위치가 가운데에 오게끔 위치 조정
        int nCenterContentsIdx = 0;
        if(isLevelUp) {
            // Walks from the end of the sorted list, so the first hit is the last entry already
            // open at the current level; if none is open the index stays 0.
            for (int iCnt = guideList.Count - 1; iCnt >= 0; iCnt--) {
                if (guideList[iCnt].openLevel <= nCurrentLv) {
                    nCenterContentsIdx = iCnt;
                    break;
                }
            }

            // Example: index 4 with a cellWidth of 200 gives 4 * 200 - 310 = 490 as the panel x
            // position. Indices 0 and 1 keep the default scroll.
            if (nCenterContentsIdx > 1) {
                float fPosition = nCenterContentsIdx * uiGrid.cellWidth - 310f;

                // Momentum and spring are cleared first so the scroll view does not drift away
                // from the position set next.
                scrollView.currentMomentum = Vector3.zero;
                scrollView.DisableSpring();
                scrollView.SetPanelPos( new Vector3( fPosition, 0, 0 ) );
            }
        }

        // With 3 or fewer entries dragging is turned off.
        scrollView.enabled = nCellCount < guideList.Count;
    }

    private void pagingLvUpPaging( int nIdx, GameObject go ) {
        ContentAlertInPref contentComp = go.GetComponent<ContentAlertInPref>();

        // The pager can hand out more slots than there are entries; surplus slots are hidden
        // rather than filled.
        if( nIdx >= guideList.Count ) {
            contentComp.SetActiveCenter( false );
            return;
        }

        contentComp.SetActiveCenter( true );
        contentComp.SetData( guideList[nIdx], nCurrentLv, dic_contentTexture[guideList[nIdx].img], callbackDirectMove);
    }

    void OnClick_Close(GameObject go) {
        Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI");
        Close();
    }
    
    void callbackDirectMove( LevelingGuideLowData.InfoInfo moveData ) {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        // QuickMove gets the target list and a completion action; on completion the panel named by
        // UIMgr.strEndPanelName is hidden if it exists, then this panel closes.
        Immortal<UIMgr>.instance.QuickMove( moveData.quickMove1.list, () => {
            GameObject goSummaryPanel = UIMgr.GetUI( UIMgr.strEndPanelName );
            if( goSummaryPanel != null ) {
                goSummaryPanel.GetComponent<UIBasePanel>().Hide();
            }

            Close();
        } );
    }
}
