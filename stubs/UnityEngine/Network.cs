// Part of the stand-in of the Unity engine (UnityEngine): WWW, WWWForm and Ping. Requests run on a background task
// with System.Net.Http and are polled from the frame loop (isDone), as Unity's are; nothing blocks a frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
    }

    /// <summary>GET (url only), form POST (application/x-www-form-urlencoded) or raw POST of bytes.</summary>
    public sealed class WWW : IDisposable
    {
        static readonly HttpClient s_client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
        readonly CancellationTokenSource m_cancel = new CancellationTokenSource();
        volatile bool m_done;
        byte[] m_bytes = new byte[0];
        string m_error;
        long m_received, m_total = -1;

        public WWW(string url) : this(url, (HttpContent)null) { }
        public WWW(string url, WWWForm form) : this(url, new FormUrlEncodedContent(form.m_fields)) { }
        public WWW(string url, byte[] postData) : this(url, RawContent(postData)) { }

        WWW(string url, HttpContent content)
        {
            this.url = url;
            Task.Run(() => Fetch(content));
        }

        static HttpContent RawContent(byte[] data)
        {
            ByteArrayContent content = new ByteArrayContent(data ?? new byte[0]);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
            return content;
        }

        async Task Fetch(HttpContent content)
        {
            try
            {
                Uri uri = new Uri(url);
                if (uri.IsFile)
                {
                    m_bytes = await File.ReadAllBytesAsync(uri.LocalPath, m_cancel.Token);
                }
                else
                {
                    using (HttpRequestMessage request = new HttpRequestMessage(content == null ? HttpMethod.Get : HttpMethod.Post, uri) { Content = content })
                    using (HttpResponseMessage response = await s_client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, m_cancel.Token))
                    {
                        m_total = response.Content.Headers.ContentLength ?? -1;
                        using (Stream stream = await response.Content.ReadAsStreamAsync(m_cancel.Token))
                        {
                            MemoryStream data = new MemoryStream();
                            byte[] buffer = new byte[16384];
                            int n;
                            while ((n = await stream.ReadAsync(buffer, 0, buffer.Length, m_cancel.Token)) > 0)
                            {
                                data.Write(buffer, 0, n);
                                Interlocked.Add(ref m_received, n);
                            }
                            m_bytes = data.ToArray();
                        }
                        if (!response.IsSuccessStatusCode) m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                m_error = string.IsNullOrEmpty(e.Message) ? e.GetType().Name : e.Message;
            }
            m_done = true;
        }

        public string url { get; private set; }
        public bool isDone { get { return m_done; } }
        /// <summary>Null until the request has failed.</summary>
        public string error { get { return m_done ? m_error : null; } }
        public byte[] bytes { get { return m_done ? m_bytes : new byte[0]; } }
        public string text { get { return m_done ? Encoding.UTF8.GetString(m_bytes).TrimStart('\uFEFF') : ""; } }

        public float progress
        {
            get
            {
                if (m_done) return 1;
                long total = Interlocked.Read(ref m_total);
                return total > 0 ? (float)Interlocked.Read(ref m_received) / total : 0;
            }
        }

        /// <summary>Unity's asset bundle format cannot be read here: like Unity with data that is not a bundle, it logs
        /// an error and gives null.</summary>
        public AssetBundle assetBundle
        {
            get { Debug.LogError("The asset bundle '" + url + "' can't be loaded because it was not built with the right version or build target."); return null; }
        }

        public void Dispose() { m_cancel.Cancel(); }
    }

    /// <summary>An ICMP echo; isDone turns true when the reply comes (a lost ping never completes).</summary>
    public sealed class Ping
    {
        volatile bool m_done;

        public Ping(string address)
        {
            ip = address;
            Task.Run(async () =>
            {
                try
                {
                    using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
                    {
                        System.Net.NetworkInformation.PingReply reply = await ping.SendPingAsync(address, 5000);
                        if (reply.Status != System.Net.NetworkInformation.IPStatus.Success) return;
                        m_done = true;
                    }
                }
                catch (Exception) { }
            });
        }

        public string ip { get; private set; }
        public bool isDone { get { return m_done; } }
        /// <summary>
        /// This body is empty, so the background ping keeps running until a reply arrives or its
        /// 5000 ms limit passes; in Unity, DestroyPing destroys the ping.
        /// </summary>
        public void DestroyPing() { }
    }
}
