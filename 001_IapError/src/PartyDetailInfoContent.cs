/*
 * Scoreboard row for one party member, showing the name, optional HP/MP bars, an alive/dead icon,
 * points, kills and deaths. Init takes the Unit and an optional bool that turns the HP/MP bars on.
 * UpdateData redraws everything from the stored unit and can be called again to refresh.
 * UpdateBattleData refreshes only the icon and counters.
 */
using UnityEngine;

public class PartyDetailInfoContent : MonoBehaviour {
    public GameObject Center;
    public GameObject AbyssBase;
    public GameObject ColoseumBase;
    public GameObject KillBase;
    public GameObject DeathBase;
    public UISprite StateIcon;
    public UILabel NickName;

    public UILabel PointLbl;
    public UILabel KillValueLbl;
    public UILabel DeathValueLbl;

    public UIProgressBar _Hp;
    public UIProgressBar _Mp;

    Unit _unit = null;
    /// <summary>
    /// Unlike _unit, which is reset on every Init, this keeps its last value when Init gets no
    /// second argument.
    /// </summary>
    bool IsHpMpView = false;

    public void Init(params object[] _baseData)
    {
        _unit = null;
        if ((_baseData == null) || (_baseData.Length == 0)) { Center.SetActive(false); }
        else
        {
            Center.SetActive(true);
            if (_baseData.Length > 0)
            {
                _unit = _baseData[0] as Unit;
            }
            if (_baseData.Length > 1)
            {
                // The second argument must be a boxed bool; any other type makes the unboxing cast
                // throw.
                IsHpMpView = (bool)_baseData[1];
            }
            UpdateData();
        }
    }

    public void UpdateData()
    {
        if (_unit != null)
        {
            NickName.text = _unit.MainUnitData.strNick;

            if (IsHpMpView)
            {
                // With bars shown the name moves up to y 7; without them it sits at y 0.
                NickName.transform.localPosition = new Vector3(NickName.transform.localPosition.x, 7, NickName.transform.localPosition.z);
                _Hp.gameObject.SetActive(true);
                _Mp.gameObject.SetActive(true);

                // Each bar defaults to full when its maximum is zero, avoiding a division by zero;
                // otherwise 30 of 120 HP gives 0.25.
                _Hp.value = 1f;
                if (_unit.MainUnitData.infoHpMp.nMaxHp > 0)
                {
                    _Hp.value = (float)_unit.MainUnitData.infoHpMp.nCurrentHp / _unit.MainUnitData.infoHpMp.nMaxHp;
                }

                _Mp.value = 1f;
                if (_unit.MainUnitData.infoHpMp.nMaxMp > 0)
                {
                    _Mp.value = (float)_unit.MainUnitData.infoHpMp.nCurrentMp / _unit.MainUnitData.infoHpMp.nMaxMp;
                }
            }
            else
            {
                NickName.transform.localPosition = new Vector3(NickName.transform.localPosition.x, 0, NickName.transform.localPosition.z);
                _Hp.gameObject.SetActive(false);
                _Mp.gameObject.SetActive(false);
            }

            UpdateBattleData();            

            if (G_GameInfo.GameMode == GAME_MODE.ABYSS)
            {
                AbyssUpdateData();
            }
            else if (G_GameInfo.GameMode == GAME_MODE.COLOSSEUM)
            {
                ColoseumUpdateData();
            }
        }
    }

    void AbyssUpdateData()
    {
    }

    void ColoseumUpdateData()
    {
    }

    /// <summary>
    /// Reads _unit without a null check, so callers must bind a unit first. Current HP above zero
    /// picks the "on" sprite and anything else the "off" sprite. The icon is sized to native
    /// pixels, then scaled to 60%.
    /// </summary>
    public void UpdateBattleData()
    {
        if (_unit.MainUnitData.infoHpMp.nCurrentHp > 0)
        {
            StateIcon.spriteName = "mirror_dungeon_on_btn";
        }
        else
        {
            StateIcon.spriteName = "mirror_dungeon_off_btn";
        }
        StateIcon.MakePixelPerfect();
        StateIcon.transform.localScale = Vector3.one * 0.6f;

        // Points are shown only in ABYSS and BLIZZARD_FIELD modes; in every other mode the label
        // is blank.
        if (G_GameInfo.GameMode == GAME_MODE.ABYSS || G_GameInfo.GameMode == GAME_MODE.BLIZZARD_FIELD)
        {
            PointLbl.text = _unit.PointValue.ToString("N0");
        }
        else
        {
            PointLbl.text = string.Empty;
        }

        // "N0" prints whole numbers with the current culture's group separators, such as 1234 as
        // "1,234".
        KillValueLbl.text = _unit.KillCnt.ToString("N0");
        DeathValueLbl.text = _unit.DeathCnt.ToString("N0");
    }
}
