using System;

/// <summary>
/// What the client is told of its servers: ASSETS.main is the auth server's host, json and asset
/// the table and file downloads.
/// </summary>
public enum ASSETS
{
    main,
    json,
    asset,
}

/// <summary>
/// The servers' addresses, from settings: environment variables GAME_SERVER_HOST (default
/// 127.0.0.1), GAME_AUTH_PORT (default 18080) and GAME_DATA_PORT (default 18082).
/// </summary>
public class Auth : Singleton<Auth>
{
    public static string Host { get { return Setting("GAME_SERVER_HOST", "127.0.0.1"); } }
    /// <summary>
    /// Port of the auth server, for MClient.InitClient.
    /// </summary>
    public static ushort AuthPort { get { return ushort.Parse(Setting("GAME_AUTH_PORT", "18080")); } }
    public static ushort DataPort { get { return ushort.Parse(Setting("GAME_DATA_PORT", "18082")); } }

    /// <summary>
    /// The store market the purchases go through (GameDefine.MaketType): environment variable
    /// GAME_MARKET, "google" (default) or "onestore".
    /// </summary>
    public static eMaketType Market { get { return (eMaketType)Enum.Parse(typeof(eMaketType), Setting("GAME_MARKET", "google"), true); } }

    static string Setting(string name, string fallback)
    {
        string value = Environment.GetEnvironmentVariable(name);
        return string.IsNullOrEmpty(value) ? fallback : value.Trim();
    }

    /// <summary>
    /// The addresses are read from the settings on each use; onLoaded runs at once.
    /// </summary>
    public void LoadAuthData(Action onLoaded)
    {
        if (onLoaded != null)
        {
            onLoaded();
        }
    }

    /// <summary>
    /// Every address ends in '/': main is "&lt;host&gt;/" (LoginPanel strips the '/' for the auth
    /// connection), json "http://&lt;host&gt;:&lt;data port&gt;/" and asset the "asset/" folder below it.
    /// </summary>
    public string GetAssetUrl(ASSETS kind)
    {
        switch (kind)
        {
            case ASSETS.main:
                return Host + "/";
            case ASSETS.asset:
                return string.Format("http://{0}:{1}/asset/", Host, DataPort);
            default:
                return string.Format("http://{0}:{1}/", Host, DataPort);
        }
    }
}
