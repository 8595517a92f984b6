// Stand-in for the game's servers: auth over HTTP (POST), the game over TCP, the table download over HTTP (GET).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using funapi.network.fun_message;

public static class Program
{
    static PosixSignalRegistration[] stopping;

    /// <summary>The data tables folder the game reads its store rows from.</summary>
    public static string DataDir;

    /// <summary>Arguments: --auth-port N --game-port N --data-port N --data-dir PATH --start-level N --guild-day-seconds N --login-queue N (all optional).</summary>
    public static void Main(string[] args)
    {
        int authPort = 18080, gamePort = 18081, dataPort = 18082;
        string dataDir = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--auth-port": authPort = int.Parse(args[i + 1]); break;
                case "--game-port": gamePort = int.Parse(args[i + 1]); break;
                case "--data-port": dataPort = int.Parse(args[i + 1]); break;
                case "--data-dir": dataDir = args[i + 1]; break;
                case "--start-level": Game.StartLevelDefault = uint.Parse(args[i + 1]); break;
                case "--guild-day-seconds": Game.GuildDaySeconds = long.Parse(args[i + 1]); break;
                case "--login-queue": Game.LoginQueueDefault = uint.Parse(args[i + 1]); break;
                default: throw new ArgumentException("unknown argument " + args[i]);
            }
        }
        DataDir = dataDir = Path.GetFullPath(dataDir ?? FindDataDir());
        var game = new Game(gamePort);
        // players online when the stand-in is stopped (Ctrl-C, a termination signal) are dropped with the exit notice
        stopping = new[] { PosixSignal.SIGINT, PosixSignal.SIGTERM }.Select(sig => PosixSignalRegistration.Create(sig, c => game.DropAll())).ToArray();

        var tcp = new TcpListener(IPAddress.Loopback, gamePort);
        tcp.Start();
        var http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + authPort + "/");
        http.Prefixes.Add("http://127.0.0.1:" + dataPort + "/");
        http.Start();
        Console.WriteLine("auth http://127.0.0.1:{0}/  game tcp 127.0.0.1:{1}  data http://127.0.0.1:{2}/ from {3}", authPort, gamePort, dataPort, dataDir);

        new Thread(() => { while (true) { TcpClient c = tcp.AcceptTcpClient(); Task.Run(() => ServeGame(game, c)); } }) { IsBackground = true }.Start();
        while (true)
        {
            HttpListenerContext ctx = http.GetContext();
            Task.Run(() => ServeHttp(game, ctx, ctx.Request.LocalEndPoint.Port == dataPort ? dataDir : null));
        }
    }

    /// <summary>One game connection: every frame is a request, answered in order on the same connection.</summary>
    static void ServeGame(Game game, TcpClient client)
    {
        var session = new Game.Session();
        client.NoDelay = true;
        try
        {
            using (client)
            {
                Stream s = client.GetStream();
                session.send = m => { byte[] frame = FunFrame.Pack(m); lock (session) s.Write(frame, 0, frame.Length); };
                FunMessage msg;
                while ((msg = FunFrame.Read(s)) != null)
                    foreach (FunMessage reply in game.Handle(session, msg))
                        session.send(reply);
            }
        }
        catch (IOException) { }
        game.Offline(session);
        Console.WriteLine("game connection closed");
    }

    /// <summary>POST: auth requests (frames in, frames out). GET on the data port: a file of the data folder.</summary>
    static void ServeHttp(Game game, HttpListenerContext ctx, string dataDir)
    {
        HttpListenerResponse res = ctx.Response;
        try
        {
            if (ctx.Request.HttpMethod == "POST")
            {
                var body = new MemoryStream();
                FunMessage msg;
                while ((msg = FunFrame.Read(ctx.Request.InputStream)) != null)
                    foreach (FunMessage reply in game.Handle(new Game.Session(), msg))
                    {
                        byte[] frame = FunFrame.Pack(reply);
                        body.Write(frame, 0, frame.Length);
                    }
                res.ContentType = "application/octet-stream";
                res.OutputStream.Write(body.GetBuffer(), 0, (int)body.Length);
            }
            else
            {
                string path = dataDir == null ? null : Path.GetFullPath(Path.Combine(dataDir, Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/')));
                if (path == null || !path.StartsWith(dataDir) || !File.Exists(path))
                {
                    res.StatusCode = 404;
                }
                else
                {
                    byte[] data = File.ReadAllBytes(path);
                    res.OutputStream.Write(data, 0, data.Length);
                }
                Console.WriteLine("GET {0} {1}", ctx.Request.Url.AbsolutePath, res.StatusCode);
            }
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
            res.StatusCode = 500;
        }
        res.Close();
    }

    /// <summary>001_IapError/data, found by walking up from the program's folder.</summary>
    static string FindDataDir()
    {
        for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
        {
            string candidate = Path.Combine(dir.FullName, "001_IapError", "data");
            if (Directory.Exists(candidate))
                return candidate;
        }
        throw new DirectoryNotFoundException("001_IapError/data not found; pass --data-dir");
    }
}
