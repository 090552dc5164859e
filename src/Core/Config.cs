/*
 * Holds app settings in static fields that C# and Lua share. Decode parses a JSON object and
 * passes it to OverrideFromServer, which copies only the keys that are present. DecodeChannel
 * reads only the channel id. The "urls" and "httpServers" objects are merged key by key into the
 * two string dictionaries. ResVersion, LocalVersion, LatestVersion and IsInAudit are never set in
 * this class; they are assigned from outside, for example by the Lua setters.
 */
using System.Collections.Generic;
using MiniJSON;

namespace Core
{
    /// <summary>
    /// 应用配置：config.txt和channel.txt（JSON），可被服务器下发的配置覆盖
    /// </summary>
    public static class Config
    {
        public static string Env;
        public static string ResVersion;
        public static string LocalVersion;
        public static string LatestVersion;
        public static bool IsInAudit;
        public static string ChannelId;
        public static string WeChatAppId;
        /// <summary>
        /// 服务器配置的地址
        /// </summary>
        public static string UrlConfig;
        /// <summary>
        /// Lua's Urls setter replaces this dictionary object outright, so later merges write into
        /// whichever dictionary was assigned last.
        /// </summary>
        public static Dictionary<string, string> Urls = new Dictionary<string, string>();

        /// <summary>
        /// Filled only by Merge from an "httpServers" object; nothing here clears it.
        /// </summary>
        private static Dictionary<string, string> _httpServers = new Dictionary<string, string>();
        private static string _appUrl;

        public static void SetAppUrl(string url)
        {
            _appUrl = url;
        }

        public static string GetAppUrl()
        {
            return _appUrl;
        }

        public static string GetHttpServer(string name)
        {
            // A name that no merge has added throws KeyNotFoundException.
            return _httpServers[name];
        }

        public static void Decode(string text)
        {
            // The JSON must be an object at the top level; a JSON array or a scalar fails this
            // cast with InvalidCastException.
            OverrideFromServer((Dictionary<string, object>)Json.Deserialize(text));
        }

        public static void DecodeChannel(string text)
        {
            Dictionary<string, object> dict = (Dictionary<string, object>)Json.Deserialize(text);
            // A missing "channelId" key throws KeyNotFoundException, and a value that is not a
            // string fails the cast.
            ChannelId = (string)dict["channelId"];
        }

        /// <summary>
        /// Every setting the dictionary names replaces the one in use; the others stay.
        /// </summary>
        public static void OverrideFromServer(Dictionary<string, object> dict)
        {
            // Each value is cast to string, so a JSON number under "env" throws, and settings
            // already copied before it stay changed.
            object value;
            if (dict.TryGetValue("env", out value))
            {
                Env = (string)value;
            }
            if (dict.TryGetValue("weChatAppId", out value))
            {
                WeChatAppId = (string)value;
            }
            if (dict.TryGetValue("urlConfig", out value))
            {
                UrlConfig = (string)value;
            }
            if (dict.TryGetValue("urls", out value))
            {
                // Merging adds keys and overwrites them but never removes any: {a:1, b:2} merged
                // with {b:3, c:4} gives {a:1, b:3, c:4}.
                Merge(Urls, value);
            }
            if (dict.TryGetValue("httpServers", out value))
            {
                Merge(_httpServers, value);
            }
        }

        private static void Merge(Dictionary<string, string> target, object source)
        {
            foreach (KeyValuePair<string, object> kv in (Dictionary<string, object>)source)
            {
                // A non-string value throws partway through, and the keys copied before it remain.
                target[kv.Key] = (string)kv.Value;
            }
        }
    }
}
