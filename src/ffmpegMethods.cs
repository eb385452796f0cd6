using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ffmpegMethods
{
    /// <summary>
    /// Reads the values that DownloaderConverter shows out of the lines ffmpeg writes to
    /// standard error.
    /// </summary>
    public class MethodsClass
    {
        /// <summary>
        /// "  Duration: 00:01:02.50, start: 0.000000, bitrate: 415 kb/s" gives "00:01:02.50".
        /// </summary>
        public string ExtractDuration(string line)
        {
            return Regex.Match(line, @"Duration:\s*([^,\s]+)").Groups[1].Value;
        }

        /// <summary>
        /// "00:01:02.50" gives 62.5. Text that is not a time gives 0.
        /// </summary>
        public double TotalStringToSeconds(string text)
        {
            double seconds = 0;
            foreach (string part in text.Split(':'))
            {
                double value;
                if (!double.TryParse(part, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    return 0;
                }
                seconds = seconds * 60 + value;
            }
            return seconds;
        }

        /// <summary>
        /// The seconds of a progress line's time= value, as text in the current culture, which is
        /// how Convert.ToDouble reads it back. Older ffmpeg prints seconds ("time=5.04"), newer
        /// prints a clock time ("time=00:00:05.04"); "time=N/A" gives 0.
        /// </summary>
        public string ExtractTime(string line)
        {
            string time = Regex.Match(line, @"time=\s*(\S+)").Groups[1].Value;
            return TotalStringToSeconds(time).ToString();
        }

        /// <summary>
        /// "frame=  125 fps=0.0 q=-1.0 size=     256kB time=..." gives "256kB".
        /// </summary>
        public string ExtractSize(string line)
        {
            return Regex.Match(line, @"size=\s*(\S+)").Groups[1].Value;
        }
    }
}
