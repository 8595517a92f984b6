/*
 * Shows one guild emblem built from up to three sprites: a plain background, a background emblem
 * and an icon emblem. A parent sets a layer bitmask with setVisibleSpr, then calls setIcon for
 * each slot. Each setIcon call reapplies the mask to all layers, looks up the emblem table row for
 * the index, and stores both index and row so getEmblemIdx and getEmblemTable can return them
 * later. Lock overlays, selection lines and the center highlight are toggled on their own. A click
 * plays a sound and invokes the callback given to the most recent setIcon.
 */
using UnityEngine;
using System;

public class GuildEmblemPref : MonoBehaviour
{
    /// <summary>
    /// Mask that turns on both emblem layers and leaves the plain background off;
    /// GuildListScrollInPref passes the same mask to setVisibleSpr.
    /// </summary>
    public enum eVisibleSpr { PUSH = (int)GuildEmblemFlag.BG_Emblem | (int)GuildEmblemFlag.Emblem }
    public GameObject go_Center;
    public GameObject[] go_Lock;
    public UILabel[] label_LockLv;
    public UISprite spr_BG;
    public UISprite[] spr_Emblem; // [0]:아이콘, [1]: 배경

    public UISprite[] spr_SelectLine; // [0]:아이콘, [1]: 배경

    /// <summary>
    /// Bitmask read by checkVisibleFlag; it starts at 0, so until setVisibleSpr is called every
    /// setIcon hides all three layers.
    /// </summary>
    private int nVisibleSprFlag = 0;
    /// <summary>The layers of setVisibleSpr's flag, by the sprite they show.</summary>
    public enum VisibleSpr { BG = GuildEmblemFlag.BG, ICON = GuildEmblemFlag.Emblem, BACKGROUND = GuildEmblemFlag.BG_Emblem }
    /// <summary>
    /// Replaced on each setIcon call, so the last call decides what a click reports; null means
    /// clicks only play the sound.
    /// </summary>
    private System.Action<GameObject> _callbackSelected = null;
    /// <summary>
    /// Both arrays are indexed by eGUILDEMBLEM_TAB and keep the result of the last setIcon for each
    /// slot; before that, an index reads 0 and a table row reads null.
    /// </summary>
    private GuildLowData.EmblemInfo[] _TableData = new GuildLowData.EmblemInfo[2];

    private uint[] nEmblemIdx = new uint[2];

    /// <summary>
    /// 길드 이앰블럼 인덱스를 가져옵니다.
    /// </summary>
    /// <param name="eType">eGUILDICON_TYPE uint</param>
    /// <returns></returns>
    public uint getEmblemIdx(eGUILDICON_TYPE eType) 
    {
        if (eType == eGUILDICON_TYPE.BACKGROUND)
        {
            return nEmblemIdx[(int)eGUILDEMBLEM_TAB.BACKGROUND];
        }
        else if (eType == eGUILDICON_TYPE.ICON)
        {
            return nEmblemIdx[(int)eGUILDEMBLEM_TAB.ICON];
        }
        
        // Any type other than BACKGROUND or ICON yields 0, the same value as a slot that was never
        // set.
        return 0;
    }
    
    /// <summary>
    /// 길드 이앰블럼 테이블 정보를 가져옵니다.
    /// </summary>
    /// <param name="eType">eGUILDICON_TYPE type 정보 (background, icon)</param>
    /// <returns></returns>
    public GuildLowData.EmblemInfo getEmblemTable(eGUILDICON_TYPE eType) 
    {
        if (eType == eGUILDICON_TYPE.BACKGROUND)
        {
            return _TableData[(int)eGUILDEMBLEM_TAB.BACKGROUND];
        }
        else if (eType == eGUILDICON_TYPE.ICON)
        {
            return _TableData[(int)eGUILDEMBLEM_TAB.ICON];
        }

        // Other types get null, which callers cannot tell apart from a slot whose index had no
        // table row.
        return null;
    }

    void Awake() 
    {
        // Clicks on the emblem's own object go to OnClickThisItem, which forwards to whatever
        // callback setIcon stored.
        UIEventListener.Get(this.gameObject).onClick = new UIEventListener.VoidDelegate(OnClickThisItem);
    }

    public void setActiveCenter(bool isActive)
    {
        go_Center.gameObject.SetActive(isActive);
    }

    public void setActiveSelectLine(eGUILDICON_TYPE iconType, bool isActive) 
    {
        if (iconType == eGUILDICON_TYPE.BACKGROUND)
        {
            spr_SelectLine[(int)eGUILDEMBLEM_TAB.BACKGROUND].gameObject.SetActive(isActive);
        }
        else if(iconType == eGUILDICON_TYPE.ICON)
        {
            spr_SelectLine[(int)eGUILDEMBLEM_TAB.ICON].gameObject.SetActive(isActive);
        }
    }

    public void setLockSprite(eGUILDICON_TYPE iconType, bool isLock, int nNeedLv = 1)
    {
        if (iconType == eGUILDICON_TYPE.BACKGROUND)
        {
            go_Lock[(int)eGUILDEMBLEM_TAB.BACKGROUND].SetActive(isLock);
            // The level text is rewritten even when isLock is false; locale 100026 is a format
            // string whose {0} receives nNeedLv, so nNeedLv 5 puts 5 in that place.
            label_LockLv[(int)eGUILDEMBLEM_TAB.BACKGROUND].text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100026).title, nNeedLv);
        }
        else if (iconType == eGUILDICON_TYPE.ICON)
        {
            go_Lock[(int)eGUILDEMBLEM_TAB.ICON].SetActive(isLock);
            label_LockLv[(int)eGUILDEMBLEM_TAB.ICON].text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(100026).title, nNeedLv);
        }
    }

    public void setVisibleSpr(int nVisibleFlag) 
    {
        // Only stored here; the layers change on the next setIcon, which calls checkVisibleFlag.
        nVisibleSprFlag = nVisibleFlag;
    }

    public void SetColiderActive(bool isActive)
    {
        // Toggles the BoxCollider that GetComponent finds on this same object.
        this.GetComponent<BoxCollider>().enabled = isActive;
    }

    public void setIcon(eGUILDICON_TYPE iconType, uint nIdx, Action<GameObject> callbackSelected = null) 
    {
        eGUILDEMBLEM_TAB eType = eGUILDEMBLEM_TAB.MAX;

        if (iconType == eGUILDICON_TYPE.BACKGROUND)
        {
            eType = eGUILDEMBLEM_TAB.BACKGROUND;
        }
        else if (iconType == eGUILDICON_TYPE.ICON)
        {
            eType = eGUILDEMBLEM_TAB.ICON;
        }

        _callbackSelected = callbackSelected;

        // Visibility is reset before the lookup so that a layer hidden by an earlier missing row
        // comes back when the mask allows it, while the hide below still wins for a missing row.
        checkVisibleFlag();

        GuildLowData.EmblemInfo emblemTable = Immortal<LowDataMgr>.instance.GetGuildEmblemData(nIdx);

        // Index and row are stored even when the row is null, so getEmblemTable then returns null
        // for this slot.
        nEmblemIdx[(int)eType] = nIdx;
        _TableData[(int)eType] = emblemTable;
        
        if (emblemTable != null)
        {
            spr_Emblem[(int)eType].spriteName = emblemTable.giconName;
            // MakePixelPerfect resizes the sprite to match the newly named atlas sprite.
            spr_Emblem[(int)eType].MakePixelPerfect();
        }
        else 
        {
            spr_Emblem[(int)eType].gameObject.SetActive(false);
        }
    }

    private void checkVisibleFlag() 
    {
        // Each layer is shown only when its GuildEmblemFlag bit is set in the mask; for example,
        // the eVisibleSpr.PUSH mask hides spr_BG and shows both emblem sprites.
        spr_BG.gameObject.SetActive((((int)GuildEmblemFlag.BG & nVisibleSprFlag) == 0) ? false : true);
        spr_Emblem[(int)eGUILDEMBLEM_TAB.BACKGROUND].gameObject.SetActive((((int)GuildEmblemFlag.BG_Emblem & nVisibleSprFlag) == 0) ? false : true);
        spr_Emblem[(int)eGUILDEMBLEM_TAB.ICON].gameObject.SetActive((((int)GuildEmblemFlag.Emblem & nVisibleSprFlag) == 0) ? false : true);
    }

    private void OnClickThisItem(GameObject go)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1f);

        // The sound plays on every click, with or without a callback.
        if (_callbackSelected != null)
        {
            _callbackSelected(go);
        }
    }
}
