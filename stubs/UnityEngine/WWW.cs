// Stand-in for the Unity engine: WWW, a real HTTP GET (or a file:// read) run in the background.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient http = new HttpClient();
        readonly Task<(byte[] body, string error)> task;
        AssetBundle bundle;

        public string url { get; }

        public WWW(string url)
        {
            this.url = url;
            task = Task.Run(() => Fetch(url));
        }

        static readonly string[] BundleKinds = { ".assetbundle", ".texture", ".atlastexture", ".sound" };

        static async Task<(byte[], string)> Fetch(string url)
        {
            try
            {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    var path = new Uri(url).LocalPath;
                    // an asset bundle file that is not there is missing art: it loads as a blank bundle
                    if (!File.Exists(path) && Array.IndexOf(BundleKinds, Path.GetExtension(path)) >= 0) return (new byte[0], null);
                    return File.Exists(path) ? (File.ReadAllBytes(path), null) : (new byte[0], "Couldn't open file " + path);
                }
                using (var reply = await http.GetAsync(url))
                {
                    var body = await reply.Content.ReadAsByteArrayAsync();
                    return (body, reply.IsSuccessStatusCode ? null : (int)reply.StatusCode + " " + reply.ReasonPhrase);
                }
            }
            catch (Exception e) { return (new byte[0], e.InnerException?.Message ?? e.Message); }
        }

        public bool isDone => task.IsCompleted;
        public override bool keepWaiting => !isDone;
        /// <summary>
        /// Jumps from 0 straight to 1 on completion; Unity reports the fraction downloaded along
        /// the way.
        /// </summary>
        public float progress => isDone ? 1f : 0f;
        public string error => isDone ? task.Result.error : null;
        public byte[] bytes => isDone ? task.Result.body : new byte[0];
        public string text => isDone ? Encoding.UTF8.GetString(task.Result.body) : "";
        public AssetBundle assetBundle => isDone && error == null ? bundle ??= new AssetBundle(new Uri(url).LocalPath) : null;
        public void Dispose() { }
        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
    }
}
