// Stands in for the game's web side: the limit and version checks, GM notice, notice page, hand
// record pages, bookmarks, portraits and feedback posts the client's TagDef URLs point at.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
    public class Web
    {
        readonly World m_world;
        readonly HttpListener m_http = new HttpListener();

        public Web(World world, int port)
        {
            m_world = world;
            m_http.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            m_http.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx = m_http.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        void Serve(HttpListenerContext ctx)
        {
            string[] path = ctx.Request.Url.AbsolutePath.Trim('/').Split('/');
            string body = null;
            if (ctx.Request.HasEntityBody)
            {
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
            }
            int status = 200;
            string type = "application/json; charset=utf-8";
            byte[] bytes = null;
            string text;
            lock (m_world.Lock)
            {
                switch (path[0])
                {
                    case "limit":
                        // Not under review; several languages on.
                        text = Json(new { review = "0", testing = "0", multilang = "1" });
                        break;
                    case "version":
                        text = Json(new { major = m_world.MajorVersion.ToString(), download = m_world.WebBase + "download" });
                        break;
                    case "gmnotice":
                        string[] tc = m_world.GmNotice.Split(new[] { '|' }, 2);
                        text = m_world.GmNotice.Length == 0 ? "[]" : Json(new { title = tc[0], content = tc.Length > 1 ? tc[1] : "" });
                        break;
                    case "notice":
                        type = "text/html; charset=utf-8";
                        text = Page("Notice", m_world.GmNotice.Length == 0 ? new List<string>() : new List<string> { m_world.GmNotice.Replace('|', ' ') });
                        break;
                    case "record":
                        type = "text/html; charset=utf-8";
                        text = Page("Records", m_world.RecordLines(path.Length > 1 ? path[1] : "player", ctx.Request.QueryString["token"]));
                        break;
                    case "collect":
                        text = Collect(path, ctx.Response);
                        break;
                    case "portrait":
                        // portrait/{role|club}/{role|club}_{id}.png
                        int id;
                        string file = path.Length > 2 ? Path.GetFileNameWithoutExtension(path[2]) : "";
                        if (int.TryParse(file.Substring(file.IndexOf('_') + 1), out id) && m_world.Icons.TryGetValue(id, out bytes))
                        {
                            type = "image/png";
                            text = null;
                        }
                        else
                        {
                            status = 404;
                            text = "";
                        }
                        break;
                    case "feedback":
                        m_world.Feedback.Add(body ?? "");
                        Console.WriteLine("feedback: " + body);
                        type = "text/plain; charset=utf-8";
                        text = "ok";
                        break;
                    default:
                        status = 404;
                        type = "text/plain; charset=utf-8";
                        text = "not found";
                        break;
                }
            }
            if (bytes == null) bytes = Encoding.UTF8.GetBytes(text);
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// collect/{game|match}/{save|cancel}/time/gameid/[tableid/]hand/playerid[/club]. A save
        /// answers in the sy-success / sy-code headers; a hand not recorded gives code -202.
        /// </summary>
        string Collect(string[] p, HttpListenerResponse res)
        {
            bool match = p.Length > 1 && p[1] == "match";
            int n = match ? 7 : 6;
            if (p.Length < n + 1) { res.AddHeader("sy-success", "false"); return ""; }
            long gameId;
            int hand, role;
            long.TryParse(p[4], out gameId);
            int.TryParse(p[match ? 6 : 5], out hand);
            int.TryParse(p[n], out role);
            string key = role + "_" + gameId + "_" + (match ? p[5] + "_" : "") + hand;
            if (p[2] == "cancel")
            {
                m_world.Collected.Remove(key);
                res.AddHeader("sy-success", "true");
            }
            else if (m_world.HasHand(gameId, hand))
            {
                m_world.Collected.Add(key);
                res.AddHeader("sy-success", "true");
            }
            else
            {
                res.AddHeader("sy-success", "false");
                res.AddHeader("sy-code", "-202");
            }
            return "";
        }

        static string Json(object entry) { return JsonSerializer.Serialize(new[] { entry }); }

        static string Page(string title, List<string> lines)
        {
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body>");
            foreach (string l in lines) sb.Append("<p>").Append(WebUtility.HtmlEncode(l)).Append("</p>");
            return sb.Append("</body></html>").ToString();
        }
    }
}
