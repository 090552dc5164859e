/*
 * Formats byte counts and byte-per-second speeds as B, KB or MB strings, using 1024-based
 * thresholds.
 */
using UnityEngine;
using System;

namespace ResUpdate
{
    public class DownloadSizeUtil
    {
        private static readonly float OneKb = 1024;
        private static readonly float OneMb = 1048576;

        public static string GetSizeFormatString(float totalSize)
        {
            string sizeFormatString;
            if (totalSize < OneKb)
            {
                // Values below 1024 print unrounded, e.g. 512 gives "512B".
                sizeFormatString = String.Format("{0}B", totalSize);
            }
            else if (totalSize < OneMb)
            {
                // Rounds to one decimal with midpoints away from zero, e.g. 1536 / 1024 = 1.5
                // gives "1.5KB".
                sizeFormatString = String.Format("{0}KB", Math.Round(totalSize / OneKb, 1, MidpointRounding.AwayFromZero));
            }
            else
            {
                sizeFormatString = String.Format("{0}MB", Math.Round(totalSize / OneMb, 1, MidpointRounding.AwayFromZero));
            }
            return sizeFormatString;
        }

        public static string GetSpeedFormatString(float speed)
        {
            string speedFormatString;
            if (speed < OneKb)
            {
                speedFormatString = String.Format("{0}B/S", speed);
            }
            else if (speed < OneMb)
            {
                // Rounds to a whole number with Math.Round's default to-even midpoint rule, e.g.
                // 2560 B/s gives 2.5, which becomes "2KB/S".
                speedFormatString = String.Format("{0}KB/S", Math.Round(speed / OneKb));
            }
            else
            {
                speedFormatString = String.Format("{0}MB/S", Math.Round(speed / OneMb));
            }
            return speedFormatString;
        }
    }
}
