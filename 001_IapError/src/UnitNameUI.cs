/*
 * Floats a name tag over a unit in the game world. Show binds the tag to a target object and picks
 * a vertical offset and a name color from the unit type and game mode. It also sets up the class
 * icon and the guild label and emblem. LateUpdate then moves the tag each frame to the owner's
 * projected position, and hides it once the owner is gone, inactive or unusable. Show must run
 * before LateUpdate does any work, because Active starts false.
 */
using UnityEngine;

public class UnitNameUI : MonoBehaviour
{
    public UILabel digitLbl;
    public UILabel label_GuildName;
    public GameObject go_guildEmblemParent;
    public GameObject go_GuildEmblemPref;
    GuildEmblemPref guildEmblemPref;

    public UISprite ClassIcon;

    private GameObject owner;
    private Unit OwnerUnit;
    Vector3 offset = new Vector3(0.0f, 2.4f, 0.0f);

    public int nSuid;

    private float screenWScale;

    bool Active = false;

    void Awake() 
    {
        // Scales UI positions to a 1280-wide reference; with NowScreenSize.x of 1920 this gives
        // about 0.667.
        screenWScale = (1280.0f / GameDefine.NowScreenSize.x);
    }

    public void Show(GameObject _targetGO, int _nSuid, string str, eUnitNameType _UnitNameType, string strGuildName = null, int guildIcon = -1, int guildBG = -1, uint nRankId = 0)
    {
        owner = _targetGO;
        OwnerUnit = owner.GetComponent<Unit>();

        gameObject.SetActive(true);

        if (_UnitNameType == eUnitNameType.Npc)
        {
            // NPCs all share int.MaxValue as their id, so the _nSuid passed in is ignored for
            // them.
            nSuid = int.MaxValue;
        }
        else
        {
            nSuid = _nSuid;
        }

        digitLbl.text = str;

        // White is the default and stays the color for enemies and NPCs, which only change the
        // offset.
        Color NameColor = new Color32(255, 255, 255, 255);
        if (_UnitNameType == eUnitNameType.Enemy)
        {
            offset = new Vector3(0.0f, -1.0f, 0.0f);
        }
        else if (_UnitNameType == eUnitNameType.Npc)
        {
            Debug.Log(str);

            offset = new Vector3(0.0f, 1.4f, 0.0f);
        }
        else
        {
            if (G_GameInfo.GameMode == GAME_MODE.ABYSS)
            {
                if (OwnerUnit != null)
                {
                    // In ABYSS the colors depend on which team the viewer is on. For team 1,
                    // allies are blue (0,160,255) and opponents red (242,58,16); for any other
                    // team the two colors swap.
                    if (OwnerUnit.TeamID != CharacterMgr.instance.Leader.TeamID)
                    {
                        // 적
                        if (NetData.instance.nMyTeamid == 1)
                        {
                            NameColor = new Color32(242, 58, 16, 255);
                        }
                        else
                        {
                            NameColor = new Color32(0, 160, 255, 255);
                        }
                    }
                    else
                    {
                        // 아군
                        if (NetData.instance.nMyTeamid == 1)
                        {
                            NameColor = new Color32(0, 160, 255, 255);
                        }
                        else
                        {
                            NameColor = new Color32(242, 58, 16, 255);
                        }
                    }

                }
            }
            else if ((G_GameInfo.GameMode == GAME_MODE.ARENA || G_GameInfo.GameMode == GAME_MODE.COLOSSEUM))
            {
                NetData.UnitData _MainMemeberInfo = CharacterMgr.instance.Leader.MainUnitData;
                // In arena or colosseum the leader's own unit is pale yellow, and others turn red
                // only if the target has a Unit component.
                if (_MainMemeberInfo.nSuid == _nSuid)
                {
                    NameColor = new Color32(255, 255, 200, 255);
                }
                else
                {
                    if (OwnerUnit != null)
                        NameColor = new Color32(242, 58, 16, 255);
                }

                
                
            }
            else if (NetData.instance._partyInfo.nPartyIdx > 0 && OwnerUnit.MainUnitData.nPartyId == NetData.instance._partyInfo.nPartyIdx)
            {
                // Party members are blue, checked only when the viewer is in a party (nPartyIdx
                // above 0).
                NameColor = new Color32(0, 160, 255, 255);
            }
            else if (
                CharacterMgr.instance.Leader.MainUnitData.nSuid != _nSuid && 
                NetData.instance._userGuildData.nGuildId != 0 && OwnerUnit.MainUnitData.nGuildId == NetData.instance._userGuildData.nGuildId)
            {
                // Guild members other than the leader are green; guild id 0 means no guild and
                // skips this case.
                NameColor = new Color32(38, 218, 91, 255);
            }
            else
            {
                // Everyone else is colored by PVP level, truncated to a byte.
                NameColor = UIHelper.GetChaoticColor((byte)OwnerUnit.MainUnitData.nPvpLv);
            }



            offset = new Vector3(0.0f, 2.4f, 0.0f);
        }

        digitLbl.color = NameColor;

        Vector3 pos = Vector3.zero;
        if(OwnerUnit != null && 
            OwnerUnit.MainUnitData != null &&
            OwnerUnit.UnitType == eUnitType.PC)
        {
            ClassIcon.gameObject.SetActive(true);
            ClassIcon.spriteName = UIHelper.GetClassIconInGameName(OwnerUnit.MainUnitData.nCid);
            ClassIcon.MakePixelPerfect();
            ClassIcon.transform.localScale = Vector3.one;
            // Places the icon left of the name: label center minus half its width minus 14. A
            // label at x 0 and 100 wide puts the icon at x -64; y and z stay 0.
            pos.x = digitLbl.transform.localPosition.x - ((digitLbl.localSize.x * 0.5f) + 14.0f);
            ClassIcon.transform.localPosition = pos;

            
        }
        else
        {
            ClassIcon.gameObject.SetActive(false);
        }


        if (string.IsNullOrEmpty(strGuildName))
        {
            label_GuildName.gameObject.SetActive(false);
            go_guildEmblemParent.gameObject.SetActive(false);
        }
        else
        {
            label_GuildName.gameObject.SetActive(true);
            label_GuildName.text = string.Format("<{0}>", strGuildName);
            go_guildEmblemParent.gameObject.SetActive(true);
            // The emblem is created once and reused, so later Show calls only update its icon and
            // background.
            if (guildEmblemPref == null)
            {
                guildEmblemPref = UIHelper.CreateChildObject<GuildEmblemPref>(go_guildEmblemParent, go_GuildEmblemPref);
                guildEmblemPref.setVisibleSpr((int)(GuildEmblemPref.VisibleSpr.ICON | GuildEmblemPref.VisibleSpr.BACKGROUND));
                guildEmblemPref.SetColiderActive(false);
            }
            guildEmblemPref.setIcon(eGUILDICON_TYPE.ICON, (uint)guildIcon);
            guildEmblemPref.setIcon(eGUILDICON_TYPE.BACKGROUND, (uint)guildBG);

            Vector3 emblemPos = go_guildEmblemParent.transform.localPosition;
            // Uses the same 14-unit gap to the left of the guild label, keeping the emblem's own y
            // and z.
            emblemPos.x = label_GuildName.transform.localPosition.x - ((label_GuildName.localSize.x * 0.5f) + 14.0f);
            go_guildEmblemParent.transform.localPosition = emblemPos;
        }

        // Positions the tag now, so it is in place on the first frame instead of waiting for
        // LateUpdate.
        transform.localPosition = GetUIPos();
        Active = true;
        gameObject.SetActive(true);
    }

    void LateUpdate() 
    {
        if (Active == false || null == owner || owner.activeSelf == false || OwnerUnit == null || OwnerUnit.Usable == false)
        {
            // Deactivating the object also stops LateUpdate until Show turns it back on.
            gameObject.SetActive(false);
            return;
        }

        // While SingleBossGsn is nonzero, tags of owners off the unit layer are moved far
        // off-screen instead of disabled, so they reappear once this no longer applies.
        if (EnemySpawner.SingleBossGsn != 0 && owner.gameObject.layer != (int)GAME_LAYER.GAME_UNIT_LAYER)
        {
            transform.localPosition = Vector3.one * 99999.0f;
            return;
        }

        transform.localPosition = GetUIPos();
    }

    Vector3 GetUIPos() 
    {
        // Offsets the owner's world position, projects it to UI space, then applies the width
        // scale.
        return MathHelper.WorldToUIPosition(owner.transform.position + offset) * screenWScale;
    }
}
