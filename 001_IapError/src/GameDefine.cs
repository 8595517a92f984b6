using UnityEngine;

/// <summary>
/// Build-wide settings and the player's options.
/// </summary>
public static class GameDefine
{
    /// <summary>
    /// Tables are read from the JSON files (the binary twins are not used).
    /// </summary>
    public static bool LowDataBinaryLoad = false;
    public static bool TestMode = false;
    public static bool isCloseBeta = false;
    public static bool AdultVersion = true;

    public static string GameVersion = "1.0.0";
    public static string BuildVersion = "1";
    public static eMaketType MaketType = eMaketType.google;
    public static string PlatformType = "Android";

    /// <summary>
    /// Locked items at or above this enchant level are protected from enchant material use.
    /// </summary>
    public static int SAFE_ENCHANT = 7;
    public static int nMaxPartyMemberCnt = 4;
    /// <summary>
    /// Reward counts from this value up are shown in thousands ("12k").
    /// </summary>
    public static uint CountDivisionStandard = 10000;
    public static Vector2 NowScreenSize = new Vector2(1280f, 720f);

    public static GameOptionData _GameOptionData = new GameOptionData();

    /// <summary>
    /// Loads the saved options (performance mode included) before entering a game, then runs done.
    /// </summary>
    public static void SetLowPerformence(System.Action done)
    {
        _GameOptionData.GetData();
        if (done != null)
        {
            done();
        }
    }
}
