/*
 * Lists the guild dungeon modes, one prepared GameObject per mode, and opens the ready panel for
 * the mode the user clicks. Init fills each mode object's title and description from the guild
 * dungeon table and locale data, then tags the object with its mode value. LateInit refreshes the
 * ticket label each time the panel is shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildDungeon_ModeSelectPanel : UIBasePanel {
    public GameObject go_btn_Close;
    public UILabel label_MainTitle;
    public UILabel label_Ticket;
    public GameObject[] go_ModeObj;

    public override void Init()
    {
        base.Init();
        label_MainTitle.text = Immortal<LowDataMgr>.instance.GetLocale(39004).title;
        initComponent();

        UIEventListener.Get(go_btn_Close).onClick = (go) => {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel", "UI", 1f);
            Close();
        };
    }

    public override void LateInit()
    {
        base.LateInit();
        setTicketCnt();
    }

    void initComponent()
    {
        // Slot i stands for mode value i + 1, so go_ModeObj[0] is mode 1 and the scene order must
        // follow the enum. Each object needs children named Icon, title and desc, and each mode
        // needs at least one table row, or these lookups throw.
        for (int i = 0; i < go_ModeObj.Length; i++)
        {
            UISprite icon = go_ModeObj[i].transform.FindChild("Icon").GetComponent<UISprite>();
            UILabel title = go_ModeObj[i].transform.FindChild("title").GetComponent<UILabel>();
            UILabel desc = go_ModeObj[i].transform.FindChild("desc").GetComponent<UILabel>();
            eGUILDDUNGEON_TYPE enumValue = (eGUILDDUNGEON_TYPE)(i + 1);
            List<ContentsLowData.GuildDungeonDataInfo> gLowData = Immortal<LowDataMgr>.instance.GetGuildDungeonDataList(enumValue);

            // The description names the cost type of the mode's first table row, with itemGroup
            // cast to eCostType.
            desc.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(102006).title, UIHelper.GetCostTypeName((eCostType)gLowData[0].itemGroup));
            
            // A mode value with no case keeps its existing title text.
            switch (enumValue)
            {
                case eGUILDDUNGEON_TYPE.EAST:
                    title.text = Immortal<LowDataMgr>.instance.GetLocale(102002).title;
                    break;
                case eGUILDDUNGEON_TYPE.WEST:
                    title.text = Immortal<LowDataMgr>.instance.GetLocale(102003).title;
                    break;
                case eGUILDDUNGEON_TYPE.SOUTH:
                    title.text = Immortal<LowDataMgr>.instance.GetLocale(102004).title;
                    break;
                case eGUILDDUNGEON_TYPE.NORTH:
                    title.text = Immortal<LowDataMgr>.instance.GetLocale(102005).title;
                    break;
            }
            UIEventListener.Get(go_ModeObj[i]).onClick = onclick_Mode;
            // The stored value is the enum value, not the array index, so onclick_Mode can cast it
            // straight back.
            UIParameter.Get(go_ModeObj[i]).intValue = (int)enumValue;
        }
    }

    void setTicketCnt() {
        // The ticket count shown is the constant 10.
        int itemCnt = 10;

        label_Ticket.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(102001).title, itemCnt);
    }

    void onclick_Mode(GameObject go) {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);
        eGUILDDUNGEON_TYPE nClickIndex = (eGUILDDUNGEON_TYPE)(UIParameter.Get(go).intValue);

        Debug.Log(nClickIndex);
        // Closes this panel first, then opens the ready panel with the chosen mode as its
        // parameter.
        Close();
        UIMgr.Open("Guild/GuildDungeon/GuildDungeon_ReadyPanel", nClickIndex);
    }
}
