/*
 * A NGUI drop-down list that shows a list of strings through pooled, paged label items and reports
 * the picked index to a caller's callback. setDropDownList must be called first: it builds a
 * hidden label template, works out how many rows fit in the panel, and creates or refreshes the
 * paging panel. Clicks on the header or the mask toggle the open state, which turns the arrow,
 * runs the position tween forward or in reverse, and shows or hides the mask. Clicking an item
 * reads the index stored on it and sends it to setSelectItem, which updates the title, closes the
 * list and fires the callback.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIDropDownList : MonoBehaviour {

    public delegate void initItemCallback(int nIdx, GameObject goItem);
    protected bool _isOpen;
    public bool isOpen
    {
        get { return _isOpen; }
    }

    protected int _nSelectItemIdx;
    public int selectItemIdx
    {
        get { return _nSelectItemIdx; }
    }

    public UISprite spr_Arrow;
    public UILabel label_Title;
    public UIFont _font;
    public int labelSize;

    public UIPanel panel_ScrollPanel;
    public UIScrollView scrollView;

    public GameObject goMask;
    public UIGrid grid_ItemGrid;
    public TweenPosition twPosition;

    private GameObject goItemPref;

    protected void Awake()
    {
        // Clicking the drop-down itself toggles it open or closed.
        UIEventListener.Get(gameObject).onClick = OnClickDropDownList;
        if( goMask)
        {
            // The mask, when assigned, closes the open list when the user clicks outside it.
            UIEventListener.Get(goMask).onClick = OnClickMask;
        }
    }

    private void OnDestroy()
    {
        // The template object is created at run time by CreateTemplate, so it is destroyed here
        // together with its owner.
        if (goItemPref)
            Destroy(goItemPref);
        goItemPref = null;
    }

    private List<string> list_strlabelValue;
    private ObjectPaging paging;
    private System.Action<int> onValueCahge;
    int nShowMaxCnt;
    public void setDropDownList(List<string> _list, System.Action<int> _onChangeValue, int setSortIdx = 0, bool isChangeCallback = true,ObjectPaging.eScrollType _ScrollType = ObjectPaging.eScrollType.Vertical, bool _NotUpdate = false)
    {
        CreateTemplate();

        list_strlabelValue = _list;
        if (_ScrollType == ObjectPaging.eScrollType.Horizontal)
        {
            // The visible row count is the panel view size divided by the cell size, truncated;
            // for example, a height of 300 with 40-pixel cells gives 7.
            nShowMaxCnt = (int)(panel_ScrollPanel.GetViewSize().x / grid_ItemGrid.cellWidth);
        }
        else
        {
            nShowMaxCnt = (int)(panel_ScrollPanel.GetViewSize().y / grid_ItemGrid.cellHeight);
        }
        
        // On the first call the paging panel is built with four more pooled items than fit on
        // screen (11 in the example above). Later calls reuse it and move the scroll back to the
        // top.
        if( null == paging)
            paging = ObjectPaging.CreatePagingPanel(panel_ScrollPanel.gameObject, grid_ItemGrid.gameObject, goItemPref, 1, nShowMaxCnt + 4, list_strlabelValue.Count, 10f, callbackInitLabel, _ScrollType, _NotUpdate);
        else
        {
            paging.NowCreate(list_strlabelValue.Count);
            scrollView.DisableSpring();
            scrollView.SetPanelPos(Vector3.zero);
        }

        // Scrolling is turned on only when there are more entries than fit in view.
        scrollView.enabled = nShowMaxCnt < list_strlabelValue.Count;
        onValueCahge = _onChangeValue;
        // Setting the list to open and then calling setSelectItem closes it, so the list always
        // ends up closed after setup.
        _isOpen = true;
        setSelectItem(setSortIdx, isChangeCallback);
    }

    /// <summary>
    /// Builds the inactive item template: a label sized to one grid cell, a matching collider for
    /// clicks, and a UIDragScrollView so that dragging an item scrolls the list.
    /// </summary>
    void CreateTemplate()
    {
        if (null == goItemPref)
        {
            goItemPref = new GameObject("DropdownListItem_Template");
        }
        goItemPref.transform.parent = transform;
        goItemPref.transform.localPosition = Vector3.zero;
        goItemPref.transform.localScale = Vector3.one;
        goItemPref.layer = gameObject.layer;
        UILabel _Label = goItemPref.AddComponent<UILabel>();
        _Label.bitmapFont = _font;
        _Label.fontSize = labelSize;
        _Label.width = (int)grid_ItemGrid.cellWidth;
        _Label.height = (int)grid_ItemGrid.cellHeight;
        _Label.depth = 11;
        BoxCollider _Collider = goItemPref.AddComponent<BoxCollider>();
        _Collider.size = new Vector3(grid_ItemGrid.cellWidth, grid_ItemGrid.cellHeight, 1.0f);

        goItemPref.AddComponent<UIDragScrollView>();

        goItemPref.SetActive(false);
    }

    /// <summary>
    /// Paging callback that fills a pooled item. Pooled items past the end of the list are hidden
    /// and cannot be clicked. The data index is stored on the item so that OnClickListInItem can
    /// read it back.
    /// </summary>
    void callbackInitLabel(int nIdx, GameObject go)
    {
        if (nIdx < list_strlabelValue.Count)
        {
            go.GetComponent<UILabel>().enabled = true;
            go.GetComponent<BoxCollider>().enabled = true;
            go.GetComponent<UILabel>().text = list_strlabelValue[nIdx];
        }
        else
        {
            go.GetComponent<UILabel>().enabled = false;
            go.GetComponent<BoxCollider>().enabled = false;
        }

        UIParameter.Get(go).intValue = nIdx;
        UIEventListener.Get(go).onClick = OnClickListInItem;

        return;
    }

    /// <summary>
    /// mask 
    /// </summary>
    /// <param name="go"></param>
    void OnClickMask(GameObject go)
    {
        OnClickDropDownList(go);
    }

    /// <summary>
    /// A null sender marks a toggle made from code, which plays no click sound.
    /// </summary>
    void OnClickDropDownList(GameObject go)
    {
        if (null != go)
            Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        _isOpen = !_isOpen;
        if (_isOpen)
        {
            if (null != spr_Arrow)
                spr_Arrow.transform.localRotation = Quaternion.Euler(0, 0, 0);
            twPosition.PlayForward();
            if(goMask)
                goMask.SetActive(true);
        }
        else
        {
            if (null != spr_Arrow)
                spr_Arrow.transform.localRotation = Quaternion.Euler(0, 0, 180);
            twPosition.PlayReverse();
            if (goMask)
                goMask.SetActive(false);
        }
    }

    /// <summary>
    /// Sets the open state directly instead of toggling it; unlike the click toggle, this leaves
    /// the mask as it is.
    /// </summary>
    public void ShowList(bool isOpen)
    {
        _isOpen = isOpen;


        if (_isOpen)
        {
            if (null != spr_Arrow)
                spr_Arrow.transform.localRotation = Quaternion.Euler(0, 0, 0);
            twPosition.PlayForward();
        }
        else
        {
            if (null != spr_Arrow)
                spr_Arrow.transform.localRotation = Quaternion.Euler(0, 0, 180);
            twPosition.PlayReverse();
        }
    }

    /// <summary>
    /// 클릭정보
    /// </summary>
    /// <param name="go"></param>
    void OnClickListInItem(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        int nIdx = UIParameter.Get(go).intValue;
        setSelectItem(nIdx, true);
    }

    /// <summary>
    /// An out-of-range index leaves the selection and title unchanged and fires no callback, but
    /// the list is still closed.
    /// </summary>
    public void setSelectItem(int nIdx, bool isChangeCallback = true)
    {
        if (list_strlabelValue.Count > nIdx)
        {
            _nSelectItemIdx = nIdx;
            if (null != label_Title)
                label_Title.text = list_strlabelValue[nIdx];
        }
        _isOpen = true;
        OnClickDropDownList(null);

        if (null != onValueCahge && isChangeCallback && list_strlabelValue.Count > nIdx)
            onValueCahge(nIdx);
    }

    /// <summary>
    /// Refreshes the pooled items after the list contents change; this needs the paging panel that
    /// setDropDownList creates. A reset also clears scroll momentum and moves back to the top.
    /// </summary>
    public void listUpdate(bool isReset)
    {
        if( true == isReset)
        {
            scrollView.currentMomentum = Vector3.zero;
            scrollView.DisableSpring();
            scrollView.SetPanelPos(Vector3.zero);
        }
        
        paging.NowCreate(list_strlabelValue.Count);

        scrollView.enabled = nShowMaxCnt < list_strlabelValue.Count;
    }

    /// <summary>
    /// Selects the first entry equal to the given string and always fires the callback; if nothing
    /// matches, nothing happens and the list stays open or closed.
    /// </summary>
    public void setSelectItem( string strValue)
    {
        for( int i = 0; i < list_strlabelValue.Count; i++ )
        {
            if(0 == list_strlabelValue[i].CompareTo(strValue))
            {
                setSelectItem(i, true);
                break;
            }
        }
    }
}
