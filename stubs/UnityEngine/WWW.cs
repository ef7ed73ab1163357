// Part of a stand-in of the Unity engine for running the game's scripts headless: WWW and WWWForm
// doing real HTTP through System.Net.Http. A WWW starts its request when built and finishes on
// another thread; the game sees the result by polling isDone (or by yielding the WWW from a
// coroutine). error is null for a 2xx answer, "<code> <reason>" (e.g. "404 Not Found") for another
// status, and the exception's message when no answer came. responseHeaders has upper-case keys and
// the status line under "STATUS". texture, audioClip and assetBundle are placeholders built from
// the downloaded bytes (see Assets.cs for the bundle format); nothing is decoded or played.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        private readonly List<Part> parts = new List<Part>();
        private readonly string boundary = "----StandInFormBoundary" + Guid.NewGuid().ToString("N");

        private sealed class Part
        {
            public string Name;
            public byte[] Data;
            public string FileName;
            public string MimeType;
        }

        private bool multipart { get { return parts.Any(part => part.FileName != null); } }

        public void AddField(string fieldName, string value)
        {
            parts.Add(new Part { Name = fieldName, Data = Encoding.UTF8.GetBytes(value ?? ""), MimeType = "text/plain; charset=\"utf-8\"" });
        }

        /// <summary>Binary data makes the form multipart/form-data.</summary>
        public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null)
        {
            parts.Add(new Part { Name = fieldName, Data = contents, FileName = fileName ?? "file.dat", MimeType = mimeType ?? "application/octet-stream" });
        }

        public Dictionary<string, string> headers
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "Content-Type", multipart ? "multipart/form-data; boundary=\"" + boundary + "\"" : "application/x-www-form-urlencoded" },
                };
            }
        }

        public byte[] data
        {
            get
            {
                if (!multipart)
                {
                    var text = new StringBuilder();
                    foreach (var part in parts)
                    {
                        if (text.Length > 0) text.Append('&');
                        text.Append(WebUtility.UrlEncode(part.Name)).Append('=').Append(WebUtility.UrlEncode(Encoding.UTF8.GetString(part.Data)));
                    }
                    return Encoding.UTF8.GetBytes(text.ToString());
                }
                var body = new MemoryStream();
                Action<string> write = s => { var b = Encoding.UTF8.GetBytes(s); body.Write(b, 0, b.Length); };
                foreach (var part in parts)
                {
                    write("--" + boundary + "\r\n");
                    write("Content-Disposition: form-data; name=\"" + part.Name + "\"" + (part.FileName != null ? "; filename=\"" + part.FileName + "\"" : "") + "\r\n");
                    write("Content-Type: " + part.MimeType + "\r\n\r\n");
                    body.Write(part.Data, 0, part.Data.Length);
                    write("\r\n");
                }
                write("--" + boundary + "--\r\n");
                return body.ToArray();
            }
        }
    }

    public sealed class WWW : IDisposable
    {
        private static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseCookies = false }) { Timeout = Timeout.InfiniteTimeSpan };

        private readonly CancellationTokenSource cancellation = new CancellationTokenSource();
        private volatile bool done;
        private volatile bool uploaded;
        private byte[] body;
        private string errorText;
        private Dictionary<string, string> headersReceived = new Dictionary<string, string>();
        private AssetBundle bundle;

        /// <summary>GET.</summary>
        public WWW(string url) : this(url, null, (Dictionary<string, string>)null) { }

        /// <summary>POST of the form's data with its headers.</summary>
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }

        /// <summary>POST of raw bytes as application/x-www-form-urlencoded.</summary>
        public WWW(string url, byte[] postData) : this(url, postData, new WWWForm().headers) { }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers) : this(url, Request(url, postData, headers), null, null) { }

        /// <summary>Sends request on another thread; with no request the answer is cachedBytes.</summary>
        private WWW(string url, HttpRequestMessage request, Action<byte[]> onSuccess, byte[] cachedBytes)
        {
            this.url = url;
            if (request == null)
            {
                body = cachedBytes;
                uploaded = done = true;
            }
            else
            {
                Task.Run(() => Send(request, onSuccess));
            }
        }

        private static HttpRequestMessage Request(string url, byte[] postData, Dictionary<string, string> headers)
        {
            var request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
            if (postData != null) request.Content = new ByteArrayContent(postData);
            if (headers != null)
            {
                foreach (var header in headers)
                {
                    if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value)) request.Content?.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
            return request;
        }

        /// <summary>The bundle at url, from the in-memory cache when this hash was fetched before.</summary>
        public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc = 0)
        {
            // The crc argument is ignored here, so content is never checked against it; Unity
            // compares a non-zero CRC with the downloaded content and reports an error when they
            // differ.
            var cached = Caching.Find(url, hash);
            if (cached != null) return new WWW(url, null, null, cached);
            return new WWW(url, Request(url, null, null), bytes => Caching.Store(url, hash, bytes), null);
        }

        private async Task Send(HttpRequestMessage request, Action<byte[]> onSuccess)
        {
            try
            {
                using (var response = await client.SendAsync(request, cancellation.Token))
                {
                    uploaded = true;
                    var bytes = await response.Content.ReadAsByteArrayAsync(cancellation.Token);
                    var received = new Dictionary<string, string>();
                    received["STATUS"] = "HTTP/" + response.Version + " " + (int)response.StatusCode + " " + Reason(response);
                    foreach (var header in response.Headers) received[header.Key.ToUpperInvariant()] = string.Join(", ", header.Value);
                    foreach (var header in response.Content.Headers) received[header.Key.ToUpperInvariant()] = string.Join(", ", header.Value);
                    headersReceived = received;
                    body = bytes;
                    if (response.IsSuccessStatusCode) onSuccess?.Invoke(bytes);
                    else errorText = (int)response.StatusCode + " " + Reason(response);
                }
            }
            catch (Exception e)
            {
                body = new byte[0];
                errorText = e.GetBaseException().Message;
            }
            finally
            {
                request.Dispose();
                done = true;
            }
        }

        private static string Reason(HttpResponseMessage response)
        {
            return string.IsNullOrEmpty(response.ReasonPhrase) ? response.StatusCode.ToString() : response.ReasonPhrase;
        }

        public string url { get; private set; }

        public bool isDone { get { return done; } }

        /// <summary>
        /// Only 0 or 1 is reported here, with nothing in between while the request runs; Unity's
        /// progress and uploadProgress rise through fractions as data moves.
        /// </summary>
        public float progress { get { return done ? 1f : 0f; } }

        public float uploadProgress { get { return uploaded ? 1f : 0f; } }

        public string error { get { return done ? errorText : null; } }

        public byte[] bytes { get { return done ? body : new byte[0]; } }

        public int bytesDownloaded { get { return bytes.Length; } }

        public int size { get { return bytes.Length; } }

        /// <summary>The body as UTF-8 (a byte order mark is skipped).</summary>
        public string text
        {
            get
            {
                var b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }

        public Dictionary<string, string> responseHeaders { get { return done ? headersReceived : new Dictionary<string, string>(); } }

        public Texture2D texture { get { return done ? Texture2D.Placeholder(body) : null; } }

        /// <summary>
        /// This is the same object as texture; in Unity it is a texture whose pixels cannot be read
        /// back from script.
        /// </summary>
        public Texture2D textureNonReadable { get { return texture; } }

        public AudioClip audioClip { get { return done ? new AudioClip { name = Caching.BundleName(url) } : null; } }

        public AssetBundle assetBundle
        {
            get
            {
                if (!done || errorText != null) return null;
                return bundle ?? (bundle = new AssetBundle(Caching.BundleName(url), body));
            }
        }

        /// <summary>Stops a request still running.</summary>
        public void Dispose()
        {
            if (!done) cancellation.Cancel();
        }
    }
}
