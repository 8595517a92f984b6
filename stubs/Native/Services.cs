// Stand-in for the platform services: push, analytics and the anti-cheat cookie do nothing but let the caller go on.
namespace Native
{
    public static class Push
    {
        public static void Setup()
        {
        }
    }

    public static class Analytics
    {
        public static void Log(string eventName)
        {
        }
    }

    public static class AntiCheat
    {
        /// <summary>
        /// An empty cookie: the server stand-in does not check it.
        /// </summary>
        public static string Cookie(string seed)
        {
            return string.Empty;
        }
    }
}
