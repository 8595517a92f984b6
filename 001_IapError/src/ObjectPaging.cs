using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// List rows of a scroll view, made from a prefab under its grid. There are as many rows as the
/// larger of the slot count and the data count; each row is handed to the callback with its
/// index, so rows past the data can blank or hide themselves. NowCreate binds again for a new
/// data count.
/// </summary>
public class ObjectPaging : MonoBehaviour
{
    public enum eScrollType
    {
        Vertical,
        Horizontal,
    }

    GameObject grid;
    GameObject prefab;
    int columns;
    int slotCount;
    float spacing;
    eScrollType scrollType;
    Action<int, GameObject> onItem;
    List<GameObject> items = new List<GameObject>();

    /// <summary>
    /// Kept on the scroll view object; a second call for the same scroll view replaces the rows.
    /// </summary>
    public static ObjectPaging CreatePagingPanel(GameObject scrollView, GameObject grid, GameObject prefab, int columns, int slotCount, int totalCount, float spacing, Action<int, GameObject> onItem, eScrollType type = eScrollType.Vertical, bool resetPosition = true)
    {
        ObjectPaging paging = scrollView.GetComponent<ObjectPaging>();
        if (paging == null)
        {
            paging = scrollView.AddComponent<ObjectPaging>();
        }

        paging.Clear();
        paging.grid = grid;
        paging.prefab = prefab;
        paging.columns = Mathf.Max(1, columns);
        paging.slotCount = slotCount;
        paging.spacing = spacing;
        paging.scrollType = type;
        paging.onItem = onItem;

        if (resetPosition)
        {
            UIScrollView view = scrollView.GetComponent<UIScrollView>();
            if (view != null)
            {
                view.ResetPosition();
            }
        }

        paging.NowCreate(totalCount);
        return paging;
    }

    public void NowCreate(int totalCount)
    {
        int count = Mathf.Max(slotCount, totalCount);

        while (items.Count < count)
        {
            GameObject go = Instantiate(prefab) as GameObject;
            go.name = items.Count.ToString();
            go.transform.parent = grid.transform;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            go.SetActive(true);
            items.Add(go);
        }
        while (items.Count > count)
        {
            Destroy(items[items.Count - 1]);
            items.RemoveAt(items.Count - 1);
        }

        for (int i = 0; i < items.Count; ++i)
        {
            if (onItem != null)
            {
                onItem(i, items[i]);
            }
        }

        UIGrid uiGrid = grid.GetComponent<UIGrid>();
        if (uiGrid != null)
        {
            uiGrid.Reposition();
        }
    }

    /// <summary>
    /// Same as NowCreate (the store lists keep their scroll position themselves).
    /// </summary>
    public void NowCreate3(int totalCount)
    {
        NowCreate(totalCount);
    }

    void Clear()
    {
        for (int i = 0; i < items.Count; ++i)
        {
            if (items[i] != null)
            {
                Destroy(items[i]);
            }
        }
        items.Clear();
    }
}
