/*
 * Reads a JSON version file into a version string and an optional app url, and compares dotted
 * version strings part by part as integers.
 */
using System;
using System.Collections.Generic;
using MiniJSON;

namespace Framework
{
    /// <summary>
    /// 版本文件（JSON）：版本号和应用的下载地址
    /// </summary>
    public class Version
    {
        public string version;
        public string appUrl;

        public void Decode(string text)
        {
            Dictionary<string, object> dict = (Dictionary<string, object>)Json.Deserialize(text);
            // A missing version key throws KeyNotFoundException and a non-string value throws
            // InvalidCastException; a missing appUrl leaves that field as it was.
            version = (string)dict["version"];
            object url;
            if (dict.TryGetValue("appUrl", out url))
            {
                appUrl = (string)url;
            }
        }

        /// <summary>
        /// True when version a is not newer than version b; the dotted parts compare as numbers.
        /// </summary>
        public static bool CompareVersion(string a, string b)
        {
            string[] partsA = a.Split('.');
            string[] partsB = b.Split('.');
            for (int i = 0; i < Math.Max(partsA.Length, partsB.Length); i++)
            {
                // Missing parts count as 0: "1.2" against "1.2.0" is equal and returns true, "1.2"
                // against "1.10" compares 2 with 10 and returns true, "2.0" against "1.9" returns
                // false; a non-numeric part makes Convert.ToInt32 throw.
                int numberA = i < partsA.Length ? Convert.ToInt32(partsA[i]) : 0;
                int numberB = i < partsB.Length ? Convert.ToInt32(partsB[i]) : 0;
                if (numberA != numberB)
                {
                    return numberA < numberB;
                }
            }
            return true;
        }
    }
}
