using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>The server stand-in, started once for all tests on free ports of this machine.</summary>
    public static class Server
    {
        static readonly Lazy<int[]> ports = new Lazy<int[]>(Start);

        /// <summary>Auth, game and data ports.</summary>
        public static int[] Ports => ports.Value;

        static int[] Start()
        {
            int[] p = { FreePort(), FreePort(), FreePort() };
            string[] args = { "--auth-port", p[0].ToString(), "--game-port", p[1].ToString(), "--data-port", p[2].ToString() };
            new Thread(() => global::Program.Main(args)) { IsBackground = true }.Start();
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", p[1])) return p; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException("server stand-in did not start");
        }

        /// <summary>A guild the stand-in holds before a client asks for it; the stand-in is started first, as it reads its tables.</summary>
        public static landario.GuildInfo FoundGuild(string name, landario.GuildAcceptCaseType acceptCase)
        {
            _ = Ports;
            return Game.FoundGuildForTest(name, acceptCase);
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }

    /// <summary>The start program in a process of its own, driven by the commands a person types.</summary>
    public sealed class Client : IDisposable
    {
        readonly Process process;
        readonly BlockingCollection<string> lines = new BlockingCollection<string>();
        readonly string dataDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        public string LastShow = "";
        readonly ConcurrentQueue<string> log = new ConcurrentQueue<string>();

        /// <summary>The client's log (what the engine writes to its error stream) so far.</summary>
        public string Log => string.Join("\n", log);

        /// <summary>The account the sign-in stand-in answers with.</summary>
        public readonly string Account;

        /// <summary>paid: the billing stand-in answers paid, set by the test's own start (PaidClient); market: the client's GAME_MARKET setting; tool: the CharacterTool scene (`example.dll tool`).</summary>
        public Client(string account, bool paid = false, string market = null, bool tool = false)
        {
            Account = account;
            int[] ports = Server.Ports;
            var info = new ProcessStartInfo("dotnet", paid ? Path.Combine(AppContext.BaseDirectory, "tests.dll") + " paid" : Path.Combine(AppContext.BaseDirectory, "example.dll") + (tool ? " tool" : ""))
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false,
            };
            info.Environment["GAME_SERVER_HOST"] = "127.0.0.1";
            info.Environment["GAME_AUTH_PORT"] = ports[0].ToString();
            info.Environment["GAME_DATA_PORT"] = ports[2].ToString();
            info.Environment["GAME_DATA_DIR"] = dataDir;
            info.Environment["GAME_ACCOUNT_ID"] = account;
            if (market != null) info.Environment["GAME_MARKET"] = market;
            process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data); };
            process.ErrorDataReceived += (s, e) => { if (e.Data != null) log.Enqueue(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        public void Send(string command) => process.StandardInput.WriteLine(command);

        /// <summary>Whether the program ends within the time.</summary>
        public bool WaitForExit(int seconds) => process.WaitForExit(seconds * 1000);

        /// <summary>The open panels with their labels, as `show` prints them.</summary>
        public string Show()
        {
            Send("show");
            var sb = new StringBuilder();
            string line;
            while (lines.TryTake(out line, 30000) && !line.StartsWith("-- "))
                sb.AppendLine(line);
            return LastShow = sb.ToString();
        }

        /// <summary>Shows until the text appears, and returns that show.</summary>
        public string WaitFor(string text, int seconds = 60)
        {
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < seconds)
            {
                if (Show().Contains(text) && Settled(text)) return LastShow;
                ClosePopUp(text);
                Thread.Sleep(200);
            }
            throw new TimeoutException("no \"" + text + "\" in:\n" + LastShow);
        }

        /// <summary>The recommended packages the town opens by itself on a return stand over the HUD a test waits for or clicks: a person closes them.</summary>
        void ClosePopUp(string wanted)
        {
            if (!LastShow.Contains("[RecommendPackage/RecommendPackagePanel]") || !wanted.Contains("InGameHudPanel"))
                return;
            Send("click RecommendPackagePanel/CloseBtn");
            Send("wait 2");
        }

        /// <summary>
        /// The day's attendance board, which the town opens over its bare HUD (when the HUD shows with no guide to run, the loading screen
        /// gone), closed by its back button; the HUD shown again offers the day's recommended packages a moment later, closed by their button.
        /// opens: the board is sure to open (a new character's first day), however long the machine's load makes it take.
        /// </summary>
        public void CloseAttendanceBoard(bool packagesLeft = false, bool opens = false)
        {
            for (var watch = Stopwatch.StartNew(); Show().Contains("[LoadingPanel]") && watch.Elapsed.TotalSeconds < 60; Thread.Sleep(200)) { }
            for (var watch = Stopwatch.StartNew(); !Show().Contains("[Event/EventPanel]"); Thread.Sleep(200))
                if (watch.Elapsed.TotalSeconds > (opens ? 60 : 4)) return;
            Click("EventPanel/BackBtn");
            for (var watch = Stopwatch.StartNew(); Show().Contains("[Event/EventPanel]"); Thread.Sleep(200))
                if (watch.Elapsed.TotalSeconds > 30) throw new TimeoutException("the board stays:\n" + LastShow);
            if (packagesLeft)
            {
                WaitFor("[RecommendPackage/RecommendPackagePanel]");
                return;
            }
            for (var watch = Stopwatch.StartNew(); watch.Elapsed.TotalSeconds < 3; Thread.Sleep(200))
            {
                if (!Show().Contains("[RecommendPackage/RecommendPackagePanel]")) continue;
                Send("click RecommendPackagePanel/CloseBtn"); // until its pictures have loaded, the button waits
                Send("wait 2");
                watch.Restart();
            }
            WaitFor("InGameHudPanel/go_btn_Inven/name");
        }

        /// <summary>Clicks the object, once it is there.</summary>
        public void Click(string path) => Until("click " + path, "no object " + path);

        /// <summary>Types into the input, once it is there.</summary>
        public void Type(string path, string text) => Until("type " + path + " " + text, "no input " + path);

        void Until(string command, string refusal)
        {
            // nothing is touched through the loading screen
            for (var loading = Stopwatch.StartNew(); Show().Contains("[LoadingPanel]") && loading.Elapsed.TotalSeconds < 90; Thread.Sleep(200)) { }
            var watch = Stopwatch.StartNew();
            do
            {
                Send(command);
                if (!Show().Contains(refusal)) return;
                ClosePopUp(command);
                Thread.Sleep(200);
            } while (watch.Elapsed.TotalSeconds < 30);
            throw new TimeoutException(refusal + " in:\n" + LastShow);
        }

        static int names;

        /// <summary>A short character name no other test uses.</summary>
        public static string NewName() => "P" + Interlocked.Increment(ref names);

        /// <summary>Loading, the login screen, the terms, the auth server, then the game server: ends on character select or creation.</summary>
        public string LogIn()
        {
            WaitFor("[LoginPanel]", 90);
            Click("LoginPanel/TouchBack");
            WaitFor("[TermsPanel]");
            Click("TermsPanel/AllAgreementBtn");
            Click("TermsPanel/AgreementBtn");
            WaitFor("ServerBtn/name: Local");
            Click("LoginPanel/TouchBack");
            return WaitForAny("[SelectClassPanel]", "[SelectUnitPanel]");
        }

        /// <summary>Creates a character of the first class on the creation screen; ends on character select.</summary>
        public string CreateCharacter(string name)
        {
            Type("SelectClassPanel/InputNickName", name);
            Click("SelectClassPanel/CreateBtn");
            WaitFor("[PopupPanel]");
            Click("PopupPanel/Button/1");
            return WaitFor("[SelectUnitPanel]");
        }

        /// <summary>Enters the game with the selected character; ends in town with the loading screen closed.</summary>
        public string EnterTown()
        {
            Click("SelectUnitPanel/EnterBtn");
            var watch = Stopwatch.StartNew();
            while (!(Show().Contains("[InGameHudPanel]") && !LastShow.Contains("[LoadingPanel]")))
            {
                if (watch.Elapsed.TotalSeconds > 90) throw new TimeoutException("not in town:\n" + LastShow);
                Thread.Sleep(200);
            }
            return LastShow;
        }

        /// <summary>A new client of a new account, logged in with a new character of the given level, started past the prologue, in town with the town's first guide read and the day's board closed (the recommended packages after it left standing if asked).</summary>
        public static Client InTown(uint level = 1, bool paid = false, string market = null, bool packagesLeft = false)
        {
            var client = new Client("account-" + Guid.NewGuid().ToString("N"), paid, market);
            client.LogIn();
            string name = NewName();
            Game.LevelForTest[name] = level;
            Game.PastPrologueForTest[name] = true;
            client.CreateCharacter(name);
            client.EnterTown();
            client.WaitFor("DescLbl: This is the town.");
            client.ReadGuide();
            // the day's attendance board opens when the HUD first comes back after the guide: the bag opened and closed brings it
            client.Click("InGameHudPanel/go_btn_Inven");
            client.WaitFor("invenGrid/0/label_Count");
            client.Send("key Escape");
            client.CloseAttendanceBoard(packagesLeft, opens: true);
            return client;
        }

        /// <summary>Touches the tutorial guide until its lines are read; returns the show after it.</summary>
        public string ReadGuide()
        {
            while (Show().Contains("NpcMessageBase/DescLbl: "))
            {
                Send("click TutorialPanel(Clone)/BlockSprite");
                Thread.Sleep(300);
            }
            return LastShow;
        }

        /// <summary>A few frames later the text is still there: the show then has the labels the same frames fill.</summary>
        bool Settled(string text)
        {
            Thread.Sleep(400);
            return Show().Contains(text);
        }

        /// <summary>From town through the dungeon panel into the first floor of the infinite tower; returns the dungeon's show.</summary>
        public string EnterInfiniteTower()
        {
            Click("InGameHudPanel/go_btn_Dungeon");
            Click("SelectDungeonPanel/DungeonGroup/SlotContent2");
            WaitFor("InfiniteDungeonGrid/0/FloorLevelLbl: 1층");
            Click("SelectDungeonPanel/InfiniteStartBtn");
            return WaitFor("go_btn_Portal/name: Town");
        }

        /// <summary>In a client started paid: buys the premium store's 100 rubies through the in-app purchase and goes back from the store; returns the store's show with the rubies counted.</summary>
        public string BuyRubies()
        {
            Click("InGameHudPanel/go_btn_Store");
            string shown = WaitFor("StorePanel/label_Value/2: ");
            int start = shown.IndexOf("StorePanel/label_Value/2: ") + "StorePanel/label_Value/2: ".Length;
            int rubies = int.Parse(shown.Substring(start, shown.IndexOf('\n', start) - start).Trim(), System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture);
            Click("StorePanel/MainTab/2");
            Click("StorePanel/SubTab/2");
            WaitFor("PremGrid/0/Center/TitleLbl: 100 Ruby");
            Click("PremGrid/0/Center/BuyBtn");
            WaitFor("InfoLabel: 100 Ruby");
            Click("PopupPanel/Button/1");
            shown = WaitFor("StorePanel/label_Value/2: " + (rubies + 100).ToString("N0", System.Globalization.CultureInfo.InvariantCulture));
            LeaveStore();
            return shown;
        }

        /// <summary>The store's back button until the store is gone: it hides what opened over the store (a toast, the recommended packages) one at a time, then the store.</summary>
        public void LeaveStore()
        {
            for (var watch = Stopwatch.StartNew(); Show().Contains("[Store/StorePanel]"); Thread.Sleep(500))
            {
                if (watch.Elapsed.TotalSeconds > 30) throw new TimeoutException("the store stays:\n" + LastShow);
                Send("click StorePanel/BackBtn");
                Send("wait 2"); // the next show (and click) after the frames that finish this one, never two clicks in one frame
            }
        }

        public string WaitForAny(params string[] texts)
        {
            var watch = Stopwatch.StartNew();
            while (watch.Elapsed.TotalSeconds < 60)
            {
                foreach (string text in texts)
                    if (Show().Contains(text) && Settled(text)) return LastShow;
                Thread.Sleep(200);
            }
            throw new TimeoutException("none of \"" + string.Join("\", \"", texts) + "\" in:\n" + LastShow);
        }

        public void Dispose()
        {
            try { Send("quit"); if (!process.WaitForExit(5000)) process.Kill(true); } catch (Exception) { }
            try { Directory.Delete(dataDir, true); } catch (Exception) { }
        }
    }
}
