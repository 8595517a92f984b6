/*
 * Shows the enchant-book list as tabs, one per item group. Init labels each menu button from
 * locale 15016 onwards and sends its clicks to ButtonClk. LateInit loads the row prefab once,
 * resets the selection to 0 and opens group 1. SetData replaces the previous grid copy with a
 * fresh clone of InfoGrid. It fills the clone with one EnchantBookObj for each level-7 entry of
 * the chosen group.
 */
using UnityEngine;
using System.Collections.Generic;


public class EnchantBookPanel : UIBasePanel
{
    public GameObject[] MenuButtons;
    public UIScrollView ScrollView;
    public UIGrid InfoGrid;

    public GameObject BackBtn;

    GameObject CreateObj; 

    UIGrid PrevInfoGrid;

    /// <summary>
    /// -1 until LateInit runs. There, 0 means no tab is highlighted yet, so the first SetData
    /// leaves the button sprites alone.
    /// </summary>
    int SeleceIdx = -1;
    public override void Init()
    {
        base.Init();
        for(uint i = 0; i < MenuButtons.Length; i++)
        {
            MenuButtons[i].transform.Find("Label").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(15016 + i).title;

            UIEventListener.Get(MenuButtons[i]).onClick = ButtonClk;
        }

        UIEventListener.Get(BackBtn).onClick = (go) => { Close(); };

    }

    public override void LateInit()
    {
        base.LateInit();
        
        if(CreateObj == null)
        {
            CreateObj = Resources.Load("UI/EnchantBookObj") as GameObject;
        }

        SeleceIdx = 0;
        SetData(1);
    }

    private void ButtonClk(GameObject obj)
    {
        // The button's name carries a 1-based group number; "MenuButton_3" gives 3, and SetData
        // then uses MenuButtons[2].
        int idx = int.Parse(obj.name.Replace("MenuButton_", string.Empty));
        SetData(idx);
    }

    private void SetData(int idx)
    {
        // Selecting the tab that is already selected does nothing.
        if (SeleceIdx == idx)
            return;
        if (SeleceIdx != 0)
        {
            MenuButtons[SeleceIdx - 1].GetComponent<UISprite>().spriteName = "n_btn_e_02";
            MenuButtons[idx - 1].GetComponent<UISprite>().spriteName = "n_btn_e_03";
        }
        
        SeleceIdx = idx;

        // Each tab gets a new copy of the template grid at the template's parent, scale and
        // position. InfoGrid itself never receives rows.
        if (PrevInfoGrid != null)
            Destroy(PrevInfoGrid.gameObject);

        PrevInfoGrid = Instantiate(InfoGrid.gameObject).GetComponent<UIGrid>();
        PrevInfoGrid.transform.parent = InfoGrid.transform.parent;
        PrevInfoGrid.transform.localScale = InfoGrid.transform.localScale;
        PrevInfoGrid.transform.localPosition = InfoGrid.transform.localPosition;

        List<EnchantBookLowData.DataInfo> list = Immortal<LowDataMgr>.instance.GetEnchantBookList();

        for (int i = 0; i < list.Count; i++)
        {
            // Only level-7 entries are listed, which gives one row per book.
            if (list[i].itemGroup == SeleceIdx && list[i].enchant == 7)
            {
                // Groups 1 and 2 at tier 7 are left out when the character's nCid % 1000 is 0.
                if ((list[i].itemGroup == 1 || list[i].itemGroup == 2) && (list[i].tier == 7 && Immortal<NetData>.instance.MainUnit.nCid % 1000 == 0))
                {
                    continue;
                }

                GameObject obj = Instantiate(CreateObj) as GameObject;
                obj.transform.parent = PrevInfoGrid.transform;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;

                EnchantBookObj EnchantBook_Obj = obj.GetComponent<EnchantBookObj>();
                EnchantBook_Obj.Init(list[i]);
            }
        }

        // The scroll position is reset and the grid repositioned after all rows are parented.
        ScrollView.SetPanelPos(new Vector3(0, 2, 0));
        PrevInfoGrid.enabled = true;
        PrevInfoGrid.repositionNow = true;
    }
}
