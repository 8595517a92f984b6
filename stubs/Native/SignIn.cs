// Stand-in for the platform services: account sign-in; the account id comes from the setting GAME_ACCOUNT_ID (default "player1").
using System;

namespace Native
{
    public static class SignIn
    {
        public static bool SignedIn { get; private set; }

        /// <summary>
        /// Signs in and answers the account id.
        /// </summary>
        public static string Login()
        {
            SignedIn = true;
            string id = Environment.GetEnvironmentVariable("GAME_ACCOUNT_ID");
            return string.IsNullOrEmpty(id) ? "player1" : id;
        }

        public static void Logout()
        {
            SignedIn = false;
        }
    }
}
