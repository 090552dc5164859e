/*
 * Checks that HttpManager delivers GET, JSON, multipart form and URL-encoded form requests to a
 * local server and hands each response to a C# callback or to a Lua function. It also checks the
 * timeout error when the server never answers, and RemoteFileLoader's Lua callbacks for success,
 * failure and cancel. Each request gets a key, its callback stores the response under that key in
 * _got, and the assertions then read the responses by key.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Framework;
using LuaInterface;
using Xunit;
using static TestEngine;

public class HttpTests
{
    /// <summary>
    /// A GET request whose GetHeaders returns null, so the request adds no headers of its own.
    /// </summary>
    class GetRequest : HttpRequest
    {
        public GetRequest(string url) : base(url, HttpRequestType.GET)
        {
        }

        public override Dictionary<string, string> GetHeaders() => null;
    }

    /// <summary>
    /// xUnit makes a new instance for each test, so Reset runs before every test and clears the
    /// previous test's servers, singletons and folders.
    /// </summary>
    readonly string _dir = Reset();
    readonly Dictionary<string, HttpResponse_Lua> _got = new Dictionary<string, HttpResponse_Lua>();

    /// <summary>
    /// Keys must be unique per test: a second response under the same key overwrites the first.
    /// </summary>
    void Send(string key, HttpRequest request) => HttpManager.instance.Request(request, r => _got[key] = (HttpResponse_Lua)r);

    [Fact]
    public void RequestsReachTheServerAndAnswerCSharpAndLua()
    {
        string url = Serve(c =>
        {
            // The url ends in "/", so url + "bad" below reaches the path "/bad" and gets 404.
            c.Response.StatusCode = c.Request.Url.AbsolutePath == "/bad" ? 404 : 200;
            c.Response.ContentType = "text/plain";
            // The echo lets the asserts see what was sent. A GET has no content type, so it comes
            // back as "GET \n": the empty type leaves a space before the newline.
            return Encoding.UTF8.GetBytes(c.Request.HttpMethod + " " + c.Request.ContentType + "\n" + new StreamReader(c.Request.InputStream).ReadToEnd());
        });
        var json = new HttpRequest_JsonData(url);
        json.AddParameter("n", 1);
        var form = new HttpRequest_FormData(url);
        form.AddParameter("k", "v");
        form.AddFileObject("f", "a.bin", new byte[] { 65, 66 }, "application/x-ab");
        var www = new HttpRequest_WWWFormData(url);
        www.AddParameter("k", "v w");
        Send("get", new GetRequest(url));
        Send("json", json);
        Send("form", form);
        Send("www", www);
        Send("bad", new GetRequest(url + "bad"));
        using LuaState L = new LuaState();
        // The chunk returns both the method and its table, and the C# overload calls the function
        // with that table as self, so t:done(r) stores the response in t.r.
        object[] fn = L.DoString("t = {} function t:done(r) self.r = r end return t.done, t");
        HttpManager.instance.Request(new GetRequest(url), (LuaFunction)fn[0], (LuaTable)fn[1]);
        Assert.True(RunUntil(() => _got.Count == 5 && L.DoString("return t.r")[0] != null));

        Assert.Equal("GET \n", _got["get"].text);
        Assert.Equal("text/plain", _got["get"].contentType);
        Assert.Equal(Encoding.UTF8.GetBytes("POST application/json;charset=utf-8\n{\"n\":1}"), _got["json"].bytes);
        // The regex captures the boundary from the Content-Type header and requires each delimiter
        // to repeat it through \1. The field k must come before the file part, whose bytes 65 and
        // 66 read back as "AB", and the body must end with the closing --boundary--.
        Assert.Matches("^POST multipart/form-data; boundary=(.*)\n--\\1\r\n.*name=\"k\"\r\n\r\nv\r\n--\\1\r\n.*filename=\"a.bin\"\r\nContent-Type: application/x-ab\r\n\r\nAB\r\n--\\1--\r\n$", _got["form"].text);
        // The space in "v w" must be sent as %20, not as +.
        Assert.Equal("POST application/x-www-form-urlencoded\nk=v%20w", _got["www"].text);
        // A 404 still gives a response. It carries the error text, and text still holds the
        // server's body.
        Assert.Equal("网络异常", _got["bad"].error);
        Assert.StartsWith("GET", _got["bad"].text);
        Assert.Equal("GET \n", ((HttpResponse_Lua)L.DoString("return t.r")[0]).text);
    }

    [Fact]
    public void ASilentServerGivesTheTimeoutError()
    {
        // A null answer is never sent, so the request can only end by timing out.
        string url = Serve(c => null);
        Send("get", new GetRequest(url));
        // Frames here last one second each, so nothing may arrive within 10 seconds of frame time
        // but something must by 12. Only about 12 ms of real time pass, so the timeout is counted
        // in frame time.
        Assert.False(RunUntil(() => _got.Count == 1, 1, 10));
        Assert.True(RunUntil(() => _got.Count == 1, 1, 2));
        Assert.Equal("网络异常", _got["get"].error);
        Assert.Null(_got["get"].text);
    }

    [Fact]
    public void RemoteFileLoaderCallsLuaWithTheFileOrTheErrorUnlessCancelled()
    {
        string url = Serve(c =>
        {
            c.Response.StatusCode = c.Request.Url.AbsolutePath == "/f.bin" ? 200 : 404;
            return "abc"u8.ToArray();
        });
        using LuaState L = Lua(Framework_RemoteFileLoaderWrap.Register);
        // The second loader uses t.fail for both callbacks, so its 404 lands in t.err. The third
        // loader has u as self and is cancelled right after Load, so u.data must stay nil.
        L.DoString(@"t, u = {}, {}
            function t:ok(data) self.data = data end
            function t:fail(e) self.err = e end
            local url = '" + url + @"'
            Framework.RemoteFileLoader.New(url .. 'f.bin', t.ok, t.fail, t):Load()
            Framework.RemoteFileLoader.New(url .. 'none', t.fail, t.fail, t):Load()
            local c = Framework.RemoteFileLoader.New(url .. 'f.bin', t.ok, t.fail, u)
            c:Load()
            c:Cancel()");
        Assert.True(RunUntil(() => (bool)L.DoString("return t.data ~= nil and t.err ~= nil")[0]));
        // The extra 100 frames give the cancelled load time to call back if the cancel did not
        // stop it.
        RunUntil(() => false, frames: 100);
        // The data reaches Lua as the string "abc", and the error is the HTTP status line.
        Assert.Equal(new object[] { "abc", "HTTP/1.1 404 Not Found", null }, L.DoString("return t.data, t.err, u.data"));
    }
}
