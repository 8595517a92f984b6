/*
 * Holds thirteen on/off settings. GetData overwrites each field from PlayerPrefs, and SetData
 * writes all of them back and flushes them to storage. GetData passes each field's current value
 * as the fallback, so a setting that was never saved keeps its initializer; on a first run
 * everything is on except NightPush.
 */
using UnityEngine;

/// <summary>
/// The player's settings (GameDefine._GameOptionData). GetData reads them from PlayerPrefs and
/// SetData saves them there, one "GameOption_<name>" int (0/1) key each.
/// </summary>
public class GameOptionData
{
    public bool UseSound = true;
    public bool UseBgm = true;
    public bool Push = true;
    public bool NightPush = false;
    public bool UseEffect = true;
    public bool UseShadow = true;
    public bool HeightPerformence = true;
    public bool OtherPlayerSound = true;
    public bool LeaderPet = true;
    public bool Critical = true;
    public bool IsOtherUserName = true;
    public bool PartyInvitePermit = true;
    public bool IsCreateUserModel = true;

    public void GetData()
    {
        UseSound = Get("UseSound", UseSound);
        UseBgm = Get("UseBgm", UseBgm);
        Push = Get("Push", Push);
        NightPush = Get("NightPush", NightPush);
        UseEffect = Get("UseEffect", UseEffect);
        UseShadow = Get("UseShadow", UseShadow);
        HeightPerformence = Get("HeightPerformence", HeightPerformence);
        OtherPlayerSound = Get("OtherPlayerSound", OtherPlayerSound);
        LeaderPet = Get("LeaderPet", LeaderPet);
        Critical = Get("Critical", Critical);
        IsOtherUserName = Get("IsOtherUserName", IsOtherUserName);
        PartyInvitePermit = Get("PartyInvitePermit", PartyInvitePermit);
        IsCreateUserModel = Get("IsCreateUserModel", IsCreateUserModel);
    }

    public void SetData()
    {
        Set("UseSound", UseSound);
        Set("UseBgm", UseBgm);
        Set("Push", Push);
        Set("NightPush", NightPush);
        Set("UseEffect", UseEffect);
        Set("UseShadow", UseShadow);
        Set("HeightPerformence", HeightPerformence);
        Set("OtherPlayerSound", OtherPlayerSound);
        Set("LeaderPet", LeaderPet);
        Set("Critical", Critical);
        Set("IsOtherUserName", IsOtherUserName);
        Set("PartyInvitePermit", PartyInvitePermit);
        Set("IsCreateUserModel", IsCreateUserModel);
        // Save writes the keys to storage at once. Without it, the new values could be lost if the
        // app ends before Unity saves PlayerPrefs on quit.
        PlayerPrefs.Save();
    }

    static bool Get(string name, bool defaultValue)
    {
        // Only a stored 1 reads as true: a stored 0 or 2 gives false, and a missing key gives the
        // fallback.
        return PlayerPrefs.GetInt("GameOption_" + name, defaultValue ? 1 : 0) == 1;
    }

    static void Set(string name, bool value)
    {
        PlayerPrefs.SetInt("GameOption_" + name, value ? 1 : 0);
    }
}
