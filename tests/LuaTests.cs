/*
 * Checks the Lua bindings of Framework types: ResPathData and ResDependData survive encoding to a
 * Lua string and back, and enum values reach C# as real enum values. It also checks that bad calls
 * raise Lua errors that pcall can catch, and how EventAction, EventActionT1 and EventActionTn call
 * their C# and Lua listeners. That covers order, duplicates, removal during a call, cleanup and
 * errors. Each test builds its own LuaState through NewState, which registers the wraps under the
 * Framework and GalmeVia modules.
 */
using System;
using System.Collections.Generic;
using Framework;
using LuaInterface;
using Xunit;

public class LuaTests
{
    /// <summary>
    /// BeginModule(null) opens the global table, and each named module must be closed with
    /// EndModule before the next one opens. The last EndModule closes the global one.
    /// </summary>
    static LuaState NewState()
    {
        LuaState L = new LuaState();
        L.BeginModule(null);
        L.BeginModule("Framework");
        Framework_ResStorageTypeWrap.Register(L);
        Framework_ResLoadTypeWrap.Register(L);
        Framework_ResPathDataWrap.Register(L);
        Framework_ResDependDataWrap.Register(L);
        L.EndModule();
        L.BeginModule("GalmeVia");
        GalmeVia_NativeMessageTypeWrap.Register(L);
        L.EndModule();
        L.EndModule();
        return L;
    }

    [Fact]
    public void PathAndDependDataRoundTripThroughLuaStrings()
    {
        using LuaState L = NewState();
        // Encode returns a Lua string, and Decode into a fresh object must restore the path map
        // and the dependency list. ContainsBundleName looks up a bundle name such as 'data', not
        // an asset path.
        object[] r = L.DoString(@"
            local p, q = Framework.ResPathData.New(), Framework.ResPathData.New()
            p:AddBundleName('ui/a.png', 'ui')
            p:AddBundleName('cfg.txt', 'data')
            local s = p:Encode()
            q:Decode(s)
            local d, e = Framework.ResDependData.New(), Framework.ResDependData.New()
            d:AddDepend('ui', 'common')
            e:Decode(d:Encode())
            return type(s), q:GetBundleName('ui/a.png'), q:ContainsBundleName('data'), e:GetDepends('ui')");
        // r[..3] takes the first three results. The fourth is the C# List that GetDepends returns.
        Assert.Equal(new object[] { "string", "ui", true }, r[..3]);
        Assert.Equal(new List<string> { "common" }, r[3]);
    }

    [Fact]
    public void EnumValuesComeBackAsEnums()
    {
        using LuaState L = NewState();
        // IntToEnum maps integers onto the enum: 1 gives Remote, and 0 gives Synchronize, which
        // compares equal to the named value inside Lua.
        object[] r = L.DoString(@"
            local t = Framework.ResLoadType.Synchronize
            return t, Framework.ResStorageType.IntToEnum(1), GalmeVia.NativeMessageType.WXLoginSuccess,
                t == Framework.ResLoadType.IntToEnum(0)");
        Assert.Equal(new object[] { ResLoadType.Synchronize, ResStorageType.Remote, GalmeVia.NativeMessageType.WXLoginSuccess, true }, r);
    }

    [Fact]
    public void WrongCallsAreLuaErrorsThatPcallCatches()
    {
        using LuaState L = NewState();
        // The first two pcalls drop their ok flag and keep only the error message. The call with
        // one argument counts self as well, so it reports '2' arguments. p must still work after
        // the caught errors.
        object[] r = L.DoString(@"
            local p = Framework.ResPathData.New()
            local _, count = pcall(p.AddBundleName, p, 'x')
            local _, kind = pcall(p.AddBundleName, p, 'x', {})
            local ok, ctor = pcall(Framework.ResPathData.New, 1)
            p:AddBundleName('x', 'y')
            return ok, count, kind, ctor, p:GetBundleName('x')");
        Assert.False((bool)r[0]);
        Assert.Contains("no overload for method takes '2' arguments", (string)r[1]);
        Assert.Contains("bad argument #3 (string expected, got table)", (string)r[2]);
        Assert.Contains("invalid arguments to ctor method: Framework.ResPathData.New", (string)r[3]);
        Assert.Equal("y", r[4]);
    }

    [Fact]
    public void EventsCallLuaListenersWithSelfAfterCSharpOnes()
    {
        using LuaState L = NewState();
        // obj.on logs self.name and then v. A userdata such as a C# array is logged as its length
        // followed by v[0] and v[1]; anything else is logged as its type name.
        L.DoString("log = '' obj = {name = 'obj'} function obj.on(self, v) log = log .. self.name .. ':' .. (type(v) == 'userdata' and v.Length .. v[0] .. v[1] or type(v)) .. ';' end");
        // Each call fetches the function and the table again, so RemoveListener below gets new
        // references, not the objects that were added.
        Func<LuaFunction> on = () => L.GetFunction("obj.on");
        Func<LuaTable> self = () => (LuaTable)L.DoString("return obj")[0];
        Func<object> log = () => L.DoString("return log")[0];
        object seenByCSharp = null;
        EventActionT1<string> ev = new EventActionT1<string>();
        ev.AddListener(on(), self());
        ev.AddListener(on(), self());
        // Stores the Lua log at the moment the C# listener runs. An empty string means it ran
        // before any Lua listener of that Invoke.
        ev.AddListener(s => seenByCSharp = log());
        ev.Invoke("a");
        Assert.Equal("", seenByCSharp);
        ev.RemoveListener(on(), self());
        ev.Invoke("b");
        ev.AddListener(on(), self());
        ev.InvokeAndCleanup("c");
        Assert.False(ev.HasListener());
        EventAction plain = new EventAction();
        EventActionTn many = new EventActionTn();
        plain.AddListener(on(), self());
        many.AddListener(on(), self());
        plain.InvokeAndCleanup();
        many.Invoke(1, "x");
        // Trace: "a" logs once, although the listener was added twice. "b" logs nothing after the
        // removal. "c" logs once and clears the event. The plain event gives nil, and Invoke(1,
        // "x") reaches Lua as one array, logged as 2, 1, x. Two adds logging twice, or a failed
        // removal, would add extra string entries.
        Assert.Equal("obj:string;obj:string;obj:nil;obj:21x;", log());
        Assert.False(plain.HasListener());
    }

    [Fact]
    public void AListenerThatRemovesItselfOrALaterOneWhileCalledLeavesTheOthersCalled()
    {
        using LuaState L = NewState();
        // Lua's remove() calls whatever this delegate holds at that moment, so it is reassigned
        // before each Invoke to target that event.
        Action remove = null;
        L.BeginModule(null);
        L.RegFunction("remove", l => { remove(); return 0; });
        L.EndModule();
        L.DoString("log = '' function first() log = log .. 'first ' remove() end function second() log = log .. 'second ' end function third() log = log .. 'third ' end");
        LuaFunction[] lua = Array.ConvertAll(new[] { "first", "second", "third" }, L.GetFunction);
        var log = new List<string>();
        var plain = new EventAction();
        var one = new EventActionT1<int>();
        var many = new EventActionTn();
        Action p = null;
        Action<int> o = null;
        Action<object[]> m = null;
        // Each C# "first" listener removes itself during the call, and the "second" listener added
        // after it must still run.
        p = () => { log.Add("first"); plain.RemoveListener(p); };
        o = i => { log.Add("first"); one.RemoveListener(o); };
        m = a => { log.Add("first"); many.RemoveListener(m); };
        plain.AddListener(p);
        plain.AddListener(() => log.Add("second"));
        one.AddListener(o);
        one.AddListener(i => log.Add("second"));
        many.AddListener(m);
        many.AddListener(a => log.Add("second"));
        foreach (LuaFunction f in lua)
        {
            plain.AddListener(f, null);
            one.AddListener(f, null);
            many.AddListener(f, null);
        }

        // Lua's first listener removes the second Lua listener, which comes after it, during the
        // same Invoke. The expected Lua log shows that second is then skipped and third still
        // runs.
        remove = () => plain.RemoveListener(lua[1], null);
        plain.Invoke();
        remove = () => one.RemoveListener(lua[1], null);
        one.Invoke(1);
        remove = () => many.RemoveListener(lua[1], null);
        many.Invoke();
        Assert.Equal(new[] { "first", "second", "first", "second", "first", "second" }, log);
        Assert.Equal("first third first third first third ", L.DoString("return log")[0]);
    }

    [Fact]
    public void LuaErrorInListenerReachesCSharp()
    {
        using LuaState L = NewState();
        L.DoString("function bad(v) error('boom ' .. v) end");
        EventActionT1<string> ev = new EventActionT1<string>();
        ev.AddListener(L.GetFunction("bad"), null);
        // A Lua error inside a listener surfaces from Invoke as a LuaException whose message
        // contains the Lua text.
        Assert.Contains("boom x", Assert.Throws<LuaException>(() => ev.Invoke("x")).Message);
    }

}
