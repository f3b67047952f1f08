// Part of the stand-in for the Unity engine: WWW and WWWForm doing real HTTP (System.Net.Http) on a background
// task that the frame loop waits for at the next frame. Hosts ending in ".example" go to GAME_SERVER_URL;
// any other host but loopback fails with an error, and no proxy is used.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

        // application/x-www-form-urlencoded, as Unity sends a form without binary data.
        public byte[] data
        {
            get { return Encoding.UTF8.GetBytes(string.Join("&", fields.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value)))); }
        }
    }

    public sealed class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false }) { Timeout = TimeSpan.FromSeconds(30) };
        volatile bool done;
        byte[] result = new byte[0];
        string err;
        Texture2D tex;

        public string url { get; }
        public bool isDone { get { return done; } }
        public string error { get { return done ? err : null; } }
        public byte[] bytes { get { return done ? result : new byte[0]; } }
        public string text { get { return done ? Encoding.UTF8.GetString(result) : ""; } }
        public int bytesDownloaded { get { return bytes.Length; } }
        public Texture2D texture { get { return tex ?? (tex = new Texture2D(1, 1) { name = url }); } }

        public WWW(string url) : this(url, (byte[])null) { }
        public WWW(string url, WWWForm form) : this(url, form.data) { }
        WWW(string url, byte[] postData)
        {
            this.url = url;
            string target = Rewrite(url, out string refusal);
            if (target == null) { err = refusal; done = true; return; }
            var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, target);
            if (postData != null)
            {
                request.Content = new ByteArrayContent(postData);
                request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
            }
            Task task = Task.Run(() => Send(request));
            lock (pending) pending.Add(task);
        }

        static readonly List<Task> pending = new List<Task>();

        // The frame loop runs in game time, not real time: each frame first lets the requests already sent finish
        // (so a request is done by the next frame, as on a fast network).
        internal static void AwaitPending()
        {
            Task[] tasks;
            lock (pending) { tasks = pending.ToArray(); pending.Clear(); }
            if (tasks.Length > 0) Task.WaitAll(tasks, TimeSpan.FromSeconds(35));
        }

        async Task Send(HttpRequestMessage request)
        {
            try
            {
                using (HttpResponseMessage response = await client.SendAsync(request))
                {
                    result = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode) err = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                err = e.InnerException?.Message ?? e.Message;
            }
            finally { done = true; }
        }

        // Maps *.example to GAME_SERVER_URL; allows loopback; refuses every other host.
        internal static string Rewrite(string url, out string refusal)
        {
            refusal = null;
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
            {
                refusal = "Malformed URL: " + url;
                return null;
            }
            if (uri.Host.EndsWith(".example", StringComparison.OrdinalIgnoreCase))
            {
                string server = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
                if (string.IsNullOrEmpty(server)) { refusal = "Cannot resolve destination host (GAME_SERVER_URL is not set)"; return null; }
                Uri baseUri = new Uri(server);
                if (!baseUri.IsLoopback) { refusal = "Cannot connect to destination host (GAME_SERVER_URL must be loopback)"; return null; }
                return new UriBuilder(uri) { Scheme = baseUri.Scheme, Host = baseUri.Host, Port = baseUri.Port }.Uri.AbsoluteUri;
            }
            if (uri.IsLoopback) return uri.AbsoluteUri;
            refusal = "Cannot connect to destination host " + uri.Host + " (no network in the stand-in)";
            return null;
        }

        public void Dispose() { }
    }
}
