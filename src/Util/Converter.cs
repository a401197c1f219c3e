/*
 * Turns raw duration and size values into display strings and measures the rendered pixel width of
 * text. A string input that does not parse as a number returns null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace gui.Util
{
    class Converter
    {
        public static string convertDuration(string duration)
        {
            int rawDuration = 0;
            if (int.TryParse(duration, out rawDuration))
                return convertDuration(rawDuration);
            return null;
        }
        public static string convertDuration(int duration)
        {
            // Zero and negative durations give "not def". Otherwise hours are total hours, so they
            // can pass 24: 3725 gives "01:02:05" and 90000 gives "25:00:00".
            if (duration <= 0)
                return "not def";
            TimeSpan ts = TimeSpan.FromSeconds(duration);
            return String.Format("{0}:{1}:{2}",
                ((int)ts.TotalHours).ToString().Length == 1 ? "0" + ((int)ts.TotalHours).ToString() : ((int)ts.TotalHours).ToString(),
                ts.Minutes.ToString().Length == 1 ? "0" + ts.Minutes.ToString() : ts.Minutes.ToString(),
                ts.Seconds.ToString().Length == 1 ? "0" + ts.Seconds.ToString() : ts.Seconds.ToString());
        }

        public static string convertToMBytes(string sizeInBytes)
        {
            long rawSize = 0;
            if (long.TryParse(sizeInBytes, out rawSize))
                return convertToMBytes(rawSize);
            return null;
        }

        public static string convertToMBytes(long sizeInBytes)
        {
            // Divides by 1048576 (1024 × 1024) and rounds to two decimals without padding, using
            // the current culture's separator: 1572864 gives "1.5" and 5242880 gives "5".
            return String.Format("{0}", Math.Round((double)sizeInBytes / 1048576, 2));
        }


        public static int getStringLength(string str, Font font)
        {
            return TextRenderer.MeasureText(str, font).Width;
        }
    }
}
