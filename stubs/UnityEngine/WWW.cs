// Stand-in for Unity's WWW: downloads its URL for real (http, https and file URLs). A coroutine
// that yields it resumes once the download is done.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Task<byte[]> download;

        public WWW(string url) { download = Fetch(url); }

        static async Task<byte[]> Fetch(string url)
        {
            var uri = new Uri(url);
            return uri.IsFile ? File.ReadAllBytes(uri.LocalPath) : await client.GetByteArrayAsync(uri);
        }

        public bool isDone => download.IsCompleted;

        /// <summary>Null while loading and on success; else why the download failed.</summary>
        public string error => download.IsFaulted ? download.Exception.InnerException.Message : null;

        public byte[] bytes => download.IsCompletedSuccessfully ? download.Result : new byte[0];

        public string text => Encoding.UTF8.GetString(bytes);

        public Texture2D texture
        {
            get
            {
                var t = new Texture2D(2, 2);
                t.LoadImage(bytes);
                return t;
            }
        }
    }
}
