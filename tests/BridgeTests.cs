/*
 * Checks framework C# helpers directly: renderer tinting that spreads down a hierarchy and undoes
 * itself, transform helpers that turn negative scale into sprite or armature flip flags,
 * Lua-settable physics delegates, the WeChat login call to the device, and posting of errors to a
 * log server. Tinted and Tint build and inspect a red MeshRenderer by reading the renderer's
 * private colour overrides. Private members are reached through reflection both to read state and
 * to reset the static first-error flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using DragonBones;
using Framework;
using GalmeVia;
using LuaInterface;
using UnityEngine;
using Xunit;
using static TestEngine;

public class BridgeTests
{
    readonly string _dir = Reset();
    static readonly Color Red = new Color(1, 0, 0, 1);

    static GameObject Tinted(Transform parent)
    {
        var go = new GameObject("r");
        // Every tinted object starts red, so untinting can be checked against Red.
        go.AddComponent<MeshRenderer>().sharedMaterial = new Material(null) { color = Red };
        go.transform.SetParent(parent, false);
        return go;
    }

    static Color Tint(GameObject go)
    {
        // Reads the renderer's private per-property colour overrides and returns the one stored
        // under "_Color".
        var colors = (Dictionary<string, Color>)typeof(Renderer).GetField("_colors", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(go.GetComponent<Renderer>());
        return colors["_Color"];
    }

    [Fact]
    public void TintReachesTheObjectAndItsChildrenAlsoLaterOnesAndUntintPutsTheSourceColourBackEachTime()
    {
        GameObject root = Tinted(null), child = Tinted(root.transform);
        var green = new Color(0, 1, 0, 0.5f);

        RenderUtil.AdjustRendererColor(root, 0, 1, 0, 0.5f);
        // Created after the tint, so it checks that later children pick up the colour too.
        GameObject late = Tinted(child.transform);
        Assert.All(new[] { root, child, late }, go => Assert.Equal(green, Tint(go)));

        // Both the Transform and the GameObject overloads of Unadjust are used, and each restores
        // red.
        RenderUtil.UnadjustRendererColor(root.transform);
        Assert.All(new[] { root, child, late }, go => Assert.Equal(Red, Tint(go)));

        RenderUtil.AdjustRendererColor(root, 1, 0.5f, 0.5f, 1);
        Assert.All(new[] { root, child, late }, go => Assert.Equal(new Color(1, 0.5f, 0.5f, 1), Tint(go)));
        RenderUtil.UnadjustRendererColor(root);
        Assert.All(new[] { root, child, late }, go => Assert.Equal(Red, Tint(go)));
    }

    [Fact]
    public void PositionAndScaleAreSetAndReadAndScaleSignsBecomeFlipFlagsOnAnArmatureOrASprite()
    {
        Transform plain = new GameObject("p").transform, sprite = new GameObject("s").transform, bones = new GameObject("b").transform;
        SpriteRenderer sr = sprite.gameObject.AddComponent<SpriteRenderer>();
        bones.gameObject.AddComponent<SpriteRenderer>();
        Armature armature = bones.gameObject.AddComponent<UnityArmatureComponent>().armature;

        // With no parent, world and local positions match: (1,2,3), then y = 5, then local x = 4,
        // gives (4,5,3).
        TransformUtil.SetPosition(plain, 1, 2, 3);
        LuaStaticSetObj.pos_set_y(plain, 5);
        TransformUtil.SetLocalPositionX(plain, 4);
        Assert.Equal(new Vector3(4, 5, 3), plain.position);
        // Scale (-2,3,1) times -1 on y gives (-2,-3,1); a plain transform keeps its signs.
        LuaStaticSetObj.scale_set(plain, -2, 3, 1);
        TransformUtil.MulScaleY(plain, -1);
        Assert.Equal(new Vector3(-2, -3, 1), plain.localScale);

        // On a sprite the stored scale becomes (2,3,1) with both flip flags set, while GetScale
        // still reports the signed (-2,-3,1); ReverseScaleX then turns -2 into 2.
        TransformUtil.SetScale(sprite, -2, -3, 1);
        Assert.Equal(new Vector3(2, 3, 1), sprite.localScale);
        Assert.True(sr.flipX && sr.flipY);
        Assert.Equal(new Vector3(-2, -3, 1), TransformUtil.GetScale(sprite));
        TransformUtil.ReverseScaleX(sprite);
        Assert.Equal(new Vector3(2, -3, 1), TransformUtil.GetScale(sprite));

        // On an armature the flip goes to the armature and not to its SpriteRenderer; doubling
        // (-1,1,1) then gives (-2,2,2).
        TransformUtil.SetScaleX(bones, -1);
        Assert.True(armature.flipX && !armature.flipY);
        Assert.False(bones.GetComponent<SpriteRenderer>().flipX);
        Assert.Equal(-1, TransformUtil.GetScaleX(bones));
        TransformUtil.MulScale(bones, 2);
        Assert.Equal(new Vector3(-2, 2, 2), TransformUtil.GetScale(bones));
    }

    [Fact]
    public void PhysicsMessagesReachTheDelegatesAlsoOnesSetFromLua()
    {
        var p = new GameObject("p").AddComponent<Physic2DToLua>();
        var c = new GameObject("c").AddComponent<Collider2D>();
        var hit = new Collision2D();
        var got = new List<object>();
        // Calls the component's private message method by name, as the engine would.
        void Send(string message, object arg) => typeof(Physic2DToLua).GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p, new[] { arg });
        LuaState L = Lua(Framework_Physic2DToLuaWrap.Register);
        L.DoString("function set(p) p.onCollisionExit2D = function(c) hit = c end end");

        p.onTriggerEnter2D = got.Add;
        L.GetFunction("set").Call(p);
        Send("OnTriggerEnter2D", c);
        // No stay delegate is set, so got holds only the enter message.
        Send("OnTriggerStay2D", c);
        Send("OnCollisionExit2D", hit);

        Assert.Equal(new object[] { c }, got);
        Assert.Same(hit, L.DoString("return hit")[0]);
    }

    [Fact]
    public void AWeChatLoginGoesToTheDeviceWithTheAppId()
    {
        var logs = new List<string>();
        Application.LogCallback log = (m, s, t) => logs.Add(m);
        Application.logMessageReceived += log;
        Core.Config.WeChatAppId = "wx1";
        NativeManager.instance.LoginWeChat();
        Application.logMessageReceived -= log;
        // The login shows up as a logged AndroidJavaClass call that carries the configured app id.
        Assert.Contains("AndroidJavaClass com.galmevia.xblsurvival.service.WeChatService.login(wx1)", logs);
    }

    [Fact]
    public void TheProgramPostsItsFirstErrorOnceToTheLogServerAndCollectMessagePostsEachTime()
    {
        // Sets the private static first-time flag back to true so the first error is posted in
        // this test.
        typeof(ErrorHandler).GetField("_isFirstTime", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
        var posts = new List<System.Collections.Specialized.NameValueCollection>();
        // Records the form fields of each post to /log and answers 404 to every request; the lock
        // guards the list, which the server adds to while the test reads it.
        string url = Serve(c =>
        {
            lock (posts)
            {
                if (c.Request.Url.AbsolutePath == "/log")
                {
                    posts.Add(HttpUtility.ParseQueryString(new StreamReader(c.Request.InputStream).ReadToEnd()));
                }
            }
            c.Response.StatusCode = 404;
            return new byte[0];
        });
        StartApp(url, ("Main.lua", "function Main() error('boom') end"));
        // The error from Main is the first error, so exactly one post arrives.
        Assert.True(RunUntil(() => posts.Count == 1));

        // A later logged error adds no post, but each CollectMessage call does, so the count goes
        // from 1 to 3.
        UnityEngine.Debug.LogError("again");
        ErrorHandler.instance.CollectMessage("note", "trace");
        ErrorHandler.instance.CollectMessage("note", "trace");
        Assert.True(RunUntil(() => posts.Count == 3));
        // Keeps frames running with a condition that never holds, so any late post would show up
        // in the count below.
        RunUntil(() => false, 0.001f, 20);

        Assert.Equal(3, posts.Count);
        Assert.Equal(new[] { "xblsurvivalClient_dev", "log", "xblMathNumber" }, new[] { posts[0]["id"], posts[0]["typ"], posts[0]["appName"] });
        Assert.StartsWith("1.0.0_" + SystemInfo.deviceModel + "_" + SystemInfo.operatingSystem + "_LuaException: ", posts[0]["data"]);
        Assert.Contains("boom", posts[0]["data"]);
        Assert.Equal(2, posts.Count(p => p["data"].EndsWith("_note_trace")));
    }
}
