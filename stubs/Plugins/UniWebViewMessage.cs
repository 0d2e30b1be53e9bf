// Stand-in for the UniWebView plug-in's message: a "scheme://path?key=value&..." link the page opened.
using System;
using System.Collections.Generic;

public struct UniWebViewMessage
{
    public UniWebViewMessage(string rawMessage) : this()
    {
        this.rawMessage = rawMessage;
        args = new Dictionary<string, string>();
        string rest = rawMessage ?? "";
        int s = rest.IndexOf("://", StringComparison.Ordinal);
        scheme = s >= 0 ? rest.Substring(0, s) : "";
        rest = s >= 0 ? rest.Substring(s + 3) : rest;
        int q = rest.IndexOf('?');
        path = Uri.UnescapeDataString(q >= 0 ? rest.Substring(0, q) : rest);
        if (q >= 0)
            foreach (string pair in rest.Substring(q + 1).Split('&'))
            {
                if (pair.Length == 0) continue;
                int e = pair.IndexOf('=');
                string k = Uri.UnescapeDataString(e >= 0 ? pair.Substring(0, e) : pair);
                args[k] = e >= 0 ? Uri.UnescapeDataString(pair.Substring(e + 1)) : "";
            }
    }

    public string rawMessage { get; private set; }
    public string scheme { get; private set; }
    public string path { get; private set; }
    public Dictionary<string, string> args { get; private set; }
}
