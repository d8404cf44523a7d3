/*
 * Stand-in for the vendor server, which can't be had here. Listens on localhost:8080 under /srcd
 * and answers in the shape CenterResponse reads ({"code":"0"} is success, payload in data, msg
 * otherwise): usage start and end, notices and versions from the data folder, image upload,
 * suggestions, usage counts. The licence and sign-in calls always refuse. GET /srcd/state lists
 * what it recorded, so a run can be checked. Under /mp/ it also serves the stand-in pages of the
 * publishing platform (pages/): login, article, video and short content, shown only to a signed-in
 * cookie; what they submit is stored and listed at GET /mp/posts.
 * Usage: VendorServer.exe [dataFolder]
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class VendorServer
{
    private readonly string dataDir;
    private readonly string upDir;
    private readonly HttpListener listener = new HttpListener();
    private readonly Dictionary<string, JObject> uses = new Dictionary<string, JObject>();
    private readonly List<JObject> suggestions = new List<JObject>();
    private readonly Dictionary<string, int> useNums = new Dictionary<string, int>();
    private readonly HashSet<string> received = new HashSet<string>();
    private readonly List<JObject> posts = new List<JObject>();

    public VendorServer(string dataDir)
    {
        this.dataDir = dataDir;
        upDir = Path.Combine(Path.GetTempPath(), "vendor-stand-in-uploads");
        Directory.CreateDirectory(upDir);
        listener.Prefixes.Add("http://localhost:8080/");
        listener.Prefixes.Add("http://127.0.0.1:8080/");
    }

    public static void Main(string[] args)
    {
        string dir = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        new VendorServer(dir).Run();
    }

    public void Run()
    {
        listener.Start();
        Console.WriteLine("vendor stand-in on http://localhost:8080/srcd");
        while (listener.IsListening)
        {
            HttpListenerContext ctx;
            try { ctx = listener.GetContext(); } catch (HttpListenerException) { break; }
            try
            {
                lock (this) { Handle(ctx); }
            }
            catch (Exception ex)
            {
                Reply(ctx, 500, "application/json", Fail(ex.Message));
            }
        }
    }

    public void Stop()
    {
        listener.Close();
    }

    private static string Ok(object data)
    {
        return JsonConvert.SerializeObject(new { code = "0", msg = "ok", data });
    }

    private static string Fail(string msg)
    {
        return JsonConvert.SerializeObject(new { code = "1", msg });
    }

    private static void Reply(HttpListenerContext ctx, int status, string type, string body)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(body);
        ctx.Response.StatusCode = status;
        ctx.Response.ContentType = type + "; charset=utf-8";
        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        ctx.Response.Close();
    }

    private JObject Body(HttpListenerContext ctx)
    {
        using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
        {
            return JObject.Parse(reader.ReadToEnd());
        }
    }

    private JArray Data(string name)
    {
        return JArray.Parse(File.ReadAllText(Path.Combine(dataDir, name)));
    }

    protected virtual void Handle(HttpListenerContext ctx)
    {
        string path = ctx.Request.Url.AbsolutePath;
        var query = ctx.Request.QueryString;
        string json = "application/json";
        if (path.StartsWith("/mp/"))
        {
            Platform(ctx, path);
            return;
        }
        switch (path)
        {
            case "/srcd/tl/use/start":
                {
                    JObject use = Body(ctx);
                    string id = Guid.NewGuid().ToString("N");
                    use["start"] = DateTime.Now;
                    uses[id] = use;
                    Reply(ctx, 200, json, Ok(id));
                    return;
                }
            case "/srcd/tl/use/end":
                {
                    string id = (string)Body(ctx)["useId"];
                    if (id == null || !uses.ContainsKey(id) || uses[id]["end"] != null)
                    {
                        Reply(ctx, 200, json, Fail("unknown use id"));
                        return;
                    }
                    uses[id]["end"] = DateTime.Now;
                    Reply(ctx, 200, json, Ok(null));
                    return;
                }
            case "/srcd/tl/conf/notices":
                Reply(ctx, 200, json, Ok(Data("notices.json")));
                return;
            case "/srcd/tl/conf/softver":
                Reply(ctx, 200, json, Ok(SoftVer(query["ver"])));
                return;
            case "/srcd/img/up":
                {
                    string name = SaveUpload(ctx);
                    Reply(ctx, 200, json, Ok(new { fileName = name, url = "http://localhost:8080/srcd/img/" + name }));
                    return;
                }
            case "/srcd/tl/suggest/add":
                {
                    JObject sug = Body(ctx);
                    var imgs = sug["imgs"] as JArray ?? new JArray();
                    if (imgs.Any(it => !received.Contains((string)it["imgPath"] ?? "")))
                    {
                        Reply(ctx, 200, json, Fail("image not received"));
                        return;
                    }
                    suggestions.Add(sug);
                    Reply(ctx, 200, json, Ok(null));
                    return;
                }
            case "/srcd/my/useNum/add":
                {
                    string tzm = query["teZhengMa"] ?? "";
                    useNums[tzm] = (useNums.TryGetValue(tzm, out int n) ? n : 0) + 1;
                    Reply(ctx, 200, json, Ok(useNums[tzm]));
                    return;
                }
            case "/srcd/state":
                Reply(ctx, 200, json, JsonConvert.SerializeObject(new { uses, suggestions, useNums }));
                return;
        }
        if (path.StartsWith("/srcd/my/user/"))
        {
            // A licence server's stand-in: it always refuses.
            Reply(ctx, 200, json, Fail("licence server stand-in: refused"));
            return;
        }
        Reply(ctx, 404, json, Fail("not found"));
    }

    /// <summary>
    /// The publishing platform's stand-in: pages for the signed-in name in the cookie, uploads,
    /// submissions kept by id (a later save of the same id replaces it) and their list.
    /// </summary>
    private void Platform(HttpListenerContext ctx, string path)
    {
        Cookie cookie = ctx.Request.Cookies["name"];
        string name = cookie == null || cookie.Value == "" ? null : Uri.UnescapeDataString(cookie.Value);
        string json = "application/json";
        switch (path)
        {
            case "/mp/posts":
                Reply(ctx, 200, json, JsonConvert.SerializeObject(posts));
                return;
            case "/mp/upload":
                Reply(ctx, 200, json, JsonConvert.SerializeObject(new { file = SaveUpload(ctx) }));
                return;
            case "/mp/save":
                {
                    if (name == null)
                    {
                        Reply(ctx, 401, json, Fail("not signed in"));
                        return;
                    }
                    JObject post = Body(ctx);
                    post["account"] = name;
                    int at = posts.FindIndex(it => (string)it["id"] == (string)post["id"]);
                    if (at < 0)
                    {
                        posts.Add(post);
                    }
                    else
                    {
                        posts[at] = post;
                    }
                    Reply(ctx, 200, json, Ok(null));
                    return;
                }
        }
        string page = path.Substring(4);
        if (page != "login" && name == null)
        {
            page = "signin";
        }
        Stream res = GetType().Assembly.GetManifestResourceStream(page + ".html");
        if (res == null)
        {
            Reply(ctx, 404, json, Fail("not found"));
            return;
        }
        string html = new StreamReader(res, Encoding.UTF8).ReadToEnd();
        Reply(ctx, 200, "text/html", html.Replace("{{name}}", name == null ? "未登录" : "已登录：" + WebUtility.HtmlEncode(name)));
    }

    /// <summary>
    /// allowUp 3 with the reason when the data withdraws ver, 1 with the newest version when ver
    /// is older, else 2.
    /// </summary>
    private object SoftVer(string ver)
    {
        JArray vers = Data("softver.json");
        JToken same = vers.FirstOrDefault(it => (string)it["softVer"] == ver);
        if (same != null && same["reason"] != null)
        {
            return new { allowUp = 3, softVer = ver, reason = (string)same["reason"] };
        }
        JToken newest = vers.OrderBy(it => new Version((string)it["softVer"])).Last();
        if (ver != null && new Version(ver) < new Version((string)newest["softVer"]))
        {
            return new { allowUp = 1, softVer = (string)newest["softVer"], desc = (string)newest["desc"] };
        }
        return new { allowUp = 2, softVer = ver };
    }

    /// <summary>
    /// Saves the file part of a multipart upload and returns the stored name.
    /// </summary>
    private string SaveUpload(HttpListenerContext ctx)
    {
        MemoryStream ms = new MemoryStream();
        ctx.Request.InputStream.CopyTo(ms);
        byte[] body = ms.ToArray();
        string latin = Encoding.GetEncoding("ISO-8859-1").GetString(body);
        string boundary = "--" + ctx.Request.ContentType.Split(new[] { "boundary=" }, StringSplitOptions.None)[1].Trim('"');
        int start = latin.IndexOf("\r\n\r\n", latin.IndexOf(boundary)) + 4;
        int end = latin.IndexOf("\r\n" + boundary, start);
        string header = latin.Substring(0, start);
        string ext = Path.GetExtension(header.Split('"').FirstOrDefault(it => it.Contains(".")) ?? "");
        string name = Guid.NewGuid().ToString("N") + ext;
        File.WriteAllBytes(Path.Combine(upDir, name), body.Skip(start).Take(end - start).ToArray());
        received.Add(name);
        return name;
    }
}
