/*
 * Shows one minimap entry for a monster, player or NPC. SetData stores the converted data and two
 * click callbacks, then UIrefresh shows the child group for the entry's object type and fills its
 * labels and sprites. Clicks on the entry or on its direct-move button are passed to the stored
 * callbacks with this entry's own GameObject, not the object that was clicked.
 */
using UnityEngine;
using System;

public class MinimapContent : MonoBehaviour
{
    public GameObject		goCenter;
    public GameObject		btn_DirectMove;

    /// <summary>
    /// Indexed by the integer value of eObjType. Only the element whose index equals it stays
    /// active, so the array order must follow the enum order.
    /// </summary>
    public GameObject[]		goObjType;
    public UISprite			sprSelectLine;

    public UILabel			label_NPCName;
    public UILabel			label_NPCDesc;
    public UISprite			spr_NPCIcon;

    public UILabel			label_monsterName;
    public UILabel			label_monsterDesc;
    public UISprite			spr_monsterIcon;

    public UILabel			label_playerName;
    public UILabel			label_playerDesc;
    public UILabel			label_guildName;
    public UISprite			spr_playerIcon;
    public UISprite			spr_playerIconBG;

    public UISprite			spr_MyPartyMember;

    MinimapPanel.MinimapConvertedData	_convertData;
    System.Action<GameObject>			callbackSelected;

    System.Action<GameObject>			callbackDirectMove;

    public MinimapPanel.MinimapConvertedData inData { get { return _convertData;} }



    void Awake()
    {
        // Assigning onClick replaces any handler already set on the entry root or on the button.
        UIEventListener.Get(gameObject).onClick = OnClickItem;

        UIEventListener.Get(btn_DirectMove).onClick = OnClickDirectMove;
    }
        
    public void OnClickItem( GameObject go )
    {
        // The callbacks default to null in SetData, and a click then does nothing.
        if( callbackSelected != null )
            callbackSelected( gameObject );
    }

    public void OnClickDirectMove( GameObject go )
    {
        if( callbackDirectMove != null )
            callbackDirectMove( gameObject );
    }


    /// <summary>
    /// Both callbacks are overwritten on every call, so omitting them clears callbacks set earlier.
    /// </summary>
    public void SetData( MinimapPanel.MinimapConvertedData data, bool isSelect, System.Action<GameObject> acSelected = null, System.Action<GameObject> acDirectMove = null )
    {
        callbackSelected    = acSelected;
        callbackDirectMove  = acDirectMove;
        
        _convertData    = data;

        UIrefresh( isSelect );
    }

    public void SetActiveCenter( bool isActive )
    {
        goCenter.SetActive( isActive );
    }


    public void UIrefresh( bool isSelect )
    {
        // With no data set, nothing changes, including the selection line.
        if( _convertData == null )
            return;

        for( int i=0; i<goObjType.Length; ++i )
        {
            goObjType[i].SetActive( i == (int)_convertData.eObjType );
        }

        switch( _convertData.eObjType )
        {
            case MinimapPanel.MinimapObjType.Monster:
                label_monsterName.text  = _convertData.strName;
                label_monsterDesc.text	= _convertData.strDesc;
                spr_monsterIcon.spriteName	= _convertData.strThumnail;

                // Monsters and NPCs show the direct-move button, while players hide it.
                btn_DirectMove.SetActive(true);
                break;

            case MinimapPanel.MinimapObjType.Player:
                label_playerName.text  = _convertData.strName;
                // "N0" adds group separators and no decimals, so a level of 1234 shows as "1,234"
                // under a culture that uses commas.
                label_playerDesc.text  = string.Format("Lv.{0}  [{1}]", _convertData.nLv.ToString("N0"), UIHelper.GetClassName(_convertData.nCid));

                if (string.IsNullOrEmpty(_convertData.strGuildName) == false)
                {
                    label_guildName.gameObject.SetActive(true);
                    label_guildName.text = string.Format("<{0}>", _convertData.strGuildName);
                }
                else
                {
                    label_guildName.gameObject.SetActive(false);
                }

                spr_playerIcon.spriteName = UIHelper.GetClassSymbolName(_convertData.nCid);
                spr_playerIcon.MakePixelPerfect();
                spr_playerIconBG.spriteName = UIHelper.GetClassBGSprName(_convertData.nCid);

                bool	bIsMyPartyMember	= false;
                // A party index of 0 means no party, so two players who both have index 0 are not
                // marked as party members.
                if( Immortal<NetData>.instance._partyInfo.nPartyIdx != 0
                    && Immortal<NetData>.instance._partyInfo.nPartyIdx == _convertData.nPartyId )
                {
                    bIsMyPartyMember	= true;
                }
                spr_MyPartyMember.gameObject.SetActive( bIsMyPartyMember );

                btn_DirectMove.SetActive(false);
                break;

            case MinimapPanel.MinimapObjType.NPC:
                label_NPCName.text = _convertData.strName;
                label_NPCDesc.text = _convertData.strDesc;
                spr_NPCIcon.spriteName = _convertData.strThumnail;
                spr_NPCIcon.MakePixelPerfect();
                btn_DirectMove.SetActive(true);
                break;
        }

        // Set after the switch, so the selection line is updated for every object type.
        sprSelectLine.gameObject.SetActive( isSelect );
    }

}
