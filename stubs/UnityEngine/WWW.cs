// Stand-in for Unity's engine (UnityEngine.WWW): a real HTTP GET with HttpClient; plain, not Unity.
using System;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient();

        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        readonly Task task;
        volatile bool done;
        byte[] m_Bytes;
        string m_Error;

        public WWW(string url)
        {
            this.url = url;
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                m_Error = "Cannot connect to destination host";
                done = true;
                return;
            }
            task = Task.Run(() => Fetch(url));
        }

        async Task Fetch(string address)
        {
            try
            {
                using HttpResponseMessage response = await client.GetAsync(address, cancel.Token);
                m_Bytes = await response.Content.ReadAsByteArrayAsync(cancel.Token);
                if (!response.IsSuccessStatusCode)
                    m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (OperationCanceledException) { m_Error = "Request aborted"; }
            catch (Exception e) { m_Error = e.InnerException?.Message ?? e.Message; }
            finally { done = true; }
        }

        public string url { get; }
        public bool isDone => done;
        /// <summary>
        /// Jumps from 0 to 1 when the request ends, while Unity's WWW reports the fraction
        /// downloaded in between.
        /// </summary>
        public float progress => done ? 1f : 0f;
        public string error => done ? m_Error : null;
        public byte[] bytes => done && m_Bytes != null ? m_Bytes : new byte[0];
        public int bytesDownloaded => done && m_Bytes != null ? m_Bytes.Length : 0;
        public string text => done && m_Bytes != null ? Encoding.UTF8.GetString(m_Bytes) : "";

        public void Dispose()
        {
            if (!done) cancel.Cancel();
        }
    }
}
