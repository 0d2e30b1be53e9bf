// Stand-in for the UniWebView plug-in's web view component: Load fetches the page over HTTP (HttpClient)
// and reports OnLoadComplete on the frame loop; the page itself is not shown and runs no JavaScript.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
    public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
    public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);
    public delegate void EvalJavaScriptFinishedDelegate(UniWebView webView, string result);
    public delegate bool WebViewShouldCloseDelegate(UniWebView webView);

    public event LoadCompleteDelegate OnLoadComplete;
    /// <summary>
    /// This stub never raises these three events; the real web view raises them for links the page
    /// opens, finished scripts and close requests.
    /// </summary>
    public event ReceivedMessageDelegate OnReceivedMessage;
    public event EvalJavaScriptFinishedDelegate OnEvalJavaScriptFinished;
    public event WebViewShouldCloseDelegate OnWebViewShouldClose;

    static readonly HttpClient s_Http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

    Task<string> m_Loading;
    Color m_Background = Color.white;

    public string url { get; set; }
    public UniWebViewEdgeInsets insets { get; set; } = new UniWebViewEdgeInsets(0, 0, 0, 0);
    public bool autoShowWhenLoadComplete { get; set; }
    public bool bouncesEnable { get; set; }
    public bool shown { get; private set; }
    public string content { get; private set; }
    bool m_ShowSpinner;
    string m_SpinnerText;

    public void Load() { Load(url); }

    public void Load(string aUrl)
    {
        url = aUrl;
        string u = aUrl;
        m_Loading = Task.Run(async () =>
        {
            using (HttpResponseMessage r = await s_Http.GetAsync(u))
            {
                string body = await r.Content.ReadAsStringAsync();
                if (!r.IsSuccessStatusCode) throw new HttpRequestException((int)r.StatusCode + " " + r.ReasonPhrase);
                return body;
            }
        });
    }

    public void Reload() { Load(url); }

    // stops loading: no OnLoadComplete for the page being fetched
    public void Stop() { m_Loading = null; }

    void Update()
    {
        if (m_Loading == null || !m_Loading.IsCompleted) return;
        Task<string> t = m_Loading;
        m_Loading = null;
        bool ok = t.Status == TaskStatus.RanToCompletion;
        content = ok ? t.Result : null;
        if (ok && autoShowWhenLoadComplete) Show();
        if (OnLoadComplete != null) OnLoadComplete(this, ok, ok ? null : (t.Exception.InnerException ?? t.Exception).Message);
    }

    public void Show() { Show(false); }
    public void Show(bool fade) { shown = true; }
    public void Hide() { Hide(false); }
    public void Hide(bool fade) { shown = false; }

    /// <summary>
    /// This stub does nothing here; the real plug-in clears the web view's cache.
    /// </summary>
    public void CleanCache() { }
    public void SetBackgroundColor(Color color) { m_Background = color; }
    public void SetShowSpinnerWhenLoading(bool show) { m_ShowSpinner = show; }
    public void SetSpinnerLabelText(string text) { m_SpinnerText = text; }

    // No JavaScript runs here.
    public void EvaluatingJavaScript(string javaScript) { Debug.Log("UniWebView JavaScript not run: " + javaScript); }
}
