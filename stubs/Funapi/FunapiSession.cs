// Replacement for the networking plug-in: the session (real TCP and HTTP), its options, events and log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using funapi.network.fun_message;
using UnityEngine;

namespace Fun
{
    public enum TransportProtocol { kDefault, kTcp, kHttp }
    public enum FunEncoding { kProtobuf }
    public enum EncryptionType { kDefaultEncryption }
    public enum SessionEventType { kOpened, kChanged, kStopped, kClosed }
    public enum TransportEventType { kStarted, kStopped, kConnectionFailed, kConnectionTimedOut, kDisconnected }

    public class TransportError
    {
        public enum Type { kNone, kStartingFailed, kConnectingFailed, kInvalidSequence, kEncryptionFailed, kSendingFailed, kReceivingFailed, kRequestFailed, kDisconnected }
        public Type type = Type.kNone;
        public string message = string.Empty;
    }

    public class SessionOption
    {
        public bool sessionReliability;
        public bool sendSessionIdOnlyOnce;
    }

    public class TransportOption
    {
        public float ConnectionTimeout = 10f;
    }

    /// <summary>
    /// Of these fields, this stub reads only DisableNagle, along with the inherited
    /// ConnectionTimeout. AutoReconnect, the ping settings and SequenceValidation do nothing here,
    /// unlike in the plug-in's TCP transport.
    /// </summary>
    public class TcpTransportOption : TransportOption
    {
        public bool AutoReconnect;
        public bool DisableNagle;
        public bool EnablePing;
        public int PingIntervalSeconds;
        public float PingTimeoutSeconds;
        public bool SequenceValidation;
    }

    public class HttpTransportOption : TransportOption
    {
        public bool HTTPS;
    }

    /// <summary>
    /// One connection to one server. Every event reaches the caller on the engine's frame loop
    /// (EngineLoop.Post), in the order it happened, never inside Connect or on a socket thread.
    /// </summary>
    public class FunapiSession
    {
        public delegate void SessionEventHandler(SessionEventType type, string session_id);
        public delegate void TransportEventHandler(TransportProtocol protocol, TransportEventType type);
        public delegate void TransportErrorHandler(TransportProtocol protocol, TransportError error);
        public delegate void ReceivedMessageHandler(string type, object message);
        public delegate void ResponseTimeoutHandler(string msg_type);

        public event SessionEventHandler SessionEventCallback;
        public event TransportEventHandler TransportEventCallback;
        public event TransportErrorHandler TransportErrorCallback;
        public event ReceivedMessageHandler ReceivedMessageCallback;
        public event ResponseTimeoutHandler ResponseTimeoutCallback;

        static readonly HttpClient http = new HttpClient();

        readonly string host;
        /// <summary>
        /// The session id is a random GUID made when the object is built, and it never changes. In
        /// the plug-in, the session takes its id from the server instead.
        /// </summary>
        readonly string sessionId = Guid.NewGuid().ToString("N");
        TransportProtocol protocol;
        ushort port;
        TransportOption option;
        int generation;
        TcpClient tcp;
        Stream stream;
        Task httpChain = Task.CompletedTask;
        readonly Dictionary<string, int> timeouts = new Dictionary<string, int>();
        int timeoutSeq;

        FunapiSession(string hostOrIp) { host = hostOrIp; }

        /// <summary>
        /// Create ignores its SessionOption argument, so sessionReliability and
        /// sendSessionIdOnlyOnce change nothing in this stub. The plug-in's session reads them.
        /// </summary>
        public static FunapiSession Create(string hostOrIp, SessionOption option) => new FunapiSession(hostOrIp);

        public bool Connected { get; private set; }

        /// <summary>
        /// The encoding argument is ignored, and every message is packed and read by FunFrame. The
        /// plug-in encodes by the FunEncoding it is given.
        /// </summary>
        public void Connect(TransportProtocol protocol, FunEncoding encoding, ushort port, TransportOption option)
        {
            this.protocol = protocol;
            this.port = port;
            this.option = option ?? new TransportOption();
            Connect(protocol);
        }

        /// <summary>Connects again with the port and options given before.</summary>
        public void Connect(TransportProtocol protocol)
        {
            if (Connected)
                return;
            int gen = ++generation;
            if (this.protocol == TransportProtocol.kHttp)
            {
                Connected = true;
                Post(gen, () => Opened());
                return;
            }
            Task.Run(() => ConnectTcp(gen));
        }

        public void Stop()
        {
            generation++;
            Connected = false;
            CloseSocket();
            var p = protocol;
            EngineLoop.Post(() =>
            {
                TransportEventCallback?.Invoke(p, TransportEventType.kStopped);
                SessionEventCallback?.Invoke(SessionEventType.kStopped, sessionId);
            });
        }

        public void SendMessage(MessageType type, FunMessage message)
        {
            SendMessage(type, message, TransportProtocol.kDefault, EncryptionType.kDefaultEncryption);
        }

        /// <summary>
        /// The protocol and encryption arguments are never read in this stub, so the message always
        /// goes over the one transport the session connected with. The plug-in chooses the
        /// transport and encryption from these arguments.
        /// </summary>
        public void SendMessage(MessageType type, FunMessage message, TransportProtocol protocol, EncryptionType encryption)
        {
            if (!Connected)
            {
                FunDebug.LogWarning("Not connected, {0} dropped", type);
                return;
            }
            byte[] frame = FunFrame.Pack(message);
            int gen = generation;
            if (this.protocol == TransportProtocol.kHttp)
            {
                lock (this)
                    httpChain = httpChain.ContinueWith(_ => PostHttp(gen, frame)).Unwrap();
                return;
            }
            try
            {
                lock (this)
                    stream.Write(frame, 0, frame.Length);
            }
            catch (Exception e)
            {
                Error(gen, TransportError.Type.kSendingFailed, e.Message);
            }
        }

        /// <summary>Calls ResponseTimeoutCallback unless a message named msg_type arrives within the given time.</summary>
        public void SetResponseTimeout(string msg_type, float seconds)
        {
            int token;
            lock (timeouts)
                timeouts[msg_type] = token = ++timeoutSeq;
            Task.Delay(TimeSpan.FromSeconds(seconds)).ContinueWith(_ =>
            {
                lock (timeouts)
                {
                    int current;
                    if (!timeouts.TryGetValue(msg_type, out current) || current != token)
                        return;
                    timeouts.Remove(msg_type);
                }
                EngineLoop.Post(() => ResponseTimeoutCallback?.Invoke(msg_type));
            });
        }

        async Task ConnectTcp(int gen)
        {
            var client = new TcpClient();
            var tcpOption = option as TcpTransportOption;
            client.NoDelay = tcpOption != null && tcpOption.DisableNagle;
            Task connecting = client.ConnectAsync(host, port);
            bool timedOut = await Task.WhenAny(connecting, Task.Delay(TimeSpan.FromSeconds(option.ConnectionTimeout))) != connecting;
            if (timedOut || connecting.IsFaulted)
            {
                client.Dispose();
                Post(gen, () =>
                {
                    TransportEventCallback?.Invoke(TransportProtocol.kTcp, timedOut ? TransportEventType.kConnectionTimedOut : TransportEventType.kConnectionFailed);
                    TransportErrorCallback?.Invoke(TransportProtocol.kTcp, new TransportError { type = TransportError.Type.kConnectingFailed, message = timedOut ? "timed out" : connecting.Exception.InnerException.Message });
                    SessionEventCallback?.Invoke(SessionEventType.kStopped, sessionId);
                });
                return;
            }
            lock (this)
            {
                if (gen != generation) { client.Dispose(); return; }
                tcp = client;
                stream = client.GetStream();
                Connected = true;
            }
            Post(gen, () => Opened());
            Stream s = stream;
            try
            {
                FunMessage msg;
                while ((msg = FunFrame.Read(s)) != null)
                    Received(gen, msg);
            }
            catch (Exception e)
            {
                Error(gen, TransportError.Type.kReceivingFailed, e.Message);
            }
            lock (this)
            {
                if (gen != generation)
                    return;
                Connected = false;
                CloseSocket();
            }
            Post(gen, () =>
            {
                TransportEventCallback?.Invoke(TransportProtocol.kTcp, TransportEventType.kDisconnected);
                SessionEventCallback?.Invoke(SessionEventType.kClosed, sessionId);
                SessionEventCallback?.Invoke(SessionEventType.kStopped, sessionId);
            });
        }

        async Task PostHttp(int gen, byte[] frame)
        {
            try
            {
                string url = ((option as HttpTransportOption)?.HTTPS == true ? "https://" : "http://") + host + ":" + port + "/";
                var content = new ByteArrayContent(frame);
                using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(option.ConnectionTimeout)))
                using (HttpResponseMessage reply = await http.PostAsync(url, content, cts.Token))
                {
                    reply.EnsureSuccessStatusCode();
                    var body = new MemoryStream(await reply.Content.ReadAsByteArrayAsync());
                    FunMessage msg;
                    while ((msg = FunFrame.Read(body)) != null)
                        Received(gen, msg);
                }
            }
            catch (Exception e)
            {
                Error(gen, TransportError.Type.kRequestFailed, e.Message);
            }
        }

        void Opened()
        {
            TransportEventCallback?.Invoke(protocol, TransportEventType.kStarted);
            SessionEventCallback?.Invoke(SessionEventType.kOpened, sessionId);
        }

        void Received(int gen, FunMessage msg)
        {
            lock (timeouts)
                timeouts.Remove(msg.msgtype);
            Post(gen, () => ReceivedMessageCallback?.Invoke(msg.msgtype, msg));
        }

        void Error(int gen, TransportError.Type type, string text)
        {
            var p = protocol;
            Post(gen, () => TransportErrorCallback?.Invoke(p, new TransportError { type = type, message = text }));
        }

        /// <summary>Queues an event for the frame loop; it is dropped if the session was stopped or reconnected meanwhile.</summary>
        void Post(int gen, Action a)
        {
            EngineLoop.Post(() => { if (gen == generation) a(); });
        }

        void CloseSocket()
        {
            tcp?.Dispose();
            tcp = null;
            stream = null;
        }
    }

    public static class FunDebug
    {
        public static void Log(string format, params object[] args)
        {
            UnityEngine.Debug.Log(args == null || args.Length == 0 ? format : string.Format(format, args));
        }

        public static void LogWarning(string format, params object[] args)
        {
            UnityEngine.Debug.LogWarning((args == null || args.Length == 0 ? format : string.Format(format, args)));
        }

        public static void Assert(bool condition)
        {
            if (!condition)
                Console.WriteLine("Assertion failed\n" + Environment.StackTrace);
        }
    }
}
