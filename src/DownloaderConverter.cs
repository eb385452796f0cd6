/*
 * Downloads one URL into a file in the chosen folder, showing progress, and can then run ffmpeg on
 * a copy of that file to make a second file in another format. Load fills the labels and starts
 * the BackgroundWorker. bw_DoWork streams the bytes to disk and reports a percentage. When it
 * completes, bw_RunWorkerCompleted either enables the open buttons or copies the download to a
 * temp file under C: and starts a thread running VideoConverter. VideoConverter reads ffmpeg's
 * standard error, updates the labels only through the Invoke helpers, and copies the result into
 * folder. The temp name built from randomFileName and format must match on both sides of that
 * handoff.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using ffmpegMethods;
using KeyGenerator;

namespace sniffing
{
    public partial class DownloaderConverter : Form
    {
        /// <summary>
        /// convertAfterDownload must be true for a conversion to follow the download, whatever
        /// conversion is chosen.
        /// </summary>
        private bool convertAfterDownload;
        /// <summary>
        /// Fetched twice by bw_DoWork: first by HttpWebRequest, only for its ContentLength, then by
        /// WebClient for the bytes. DownloaderConverter_Load shows at most its first 60 characters.
        /// </summary>
        private string download_url;
        /// <summary>
        /// Display text of the chosen target. bw_RunWorkerCompleted treats "No conversion" as no
        /// target. VideoConverter compares this text with fixed strings by exact, case-sensitive
        /// equality, so any other text that matches no branch produces no output.
        /// </summary>
        private string conversion;
        /// <summary>
        /// Extension of the downloaded file and of its temp copy, given without a dot. Only "flv",
        /// "m4p" and "wmv" have conversion branches in VideoConverter.
        /// </summary>
        private string format;
        private string filename;
        private string folder;
        /// <summary>
        /// Built once in the constructor and read by bw_RunWorkerCompleted as the source of the
        /// temp copy. bw_DoWork builds the same string again in a local variable instead of reading
        /// this field.
        /// </summary>
        private string filepath;
        /// <summary>
        /// Part of every temp name under C: and of the converted file's name. This ties the copy
        /// made in bw_RunWorkerCompleted to the -i input that VideoConverter passes to ffmpeg.
        /// </summary>
        private string randomFileName;
        /// <summary>
        /// Starts as null. In C#, joining null with a string gives just the string, so the first
        /// append in VideoConverter needs no setup.
        /// </summary>
        private string conversionData;
        /// <summary>
        /// Created in bw_RunWorkerCompleted and never joined. IsBackground is left false, so the
        /// process stays alive until the conversion thread ends, even after the window closes.
        /// </summary>
        private Thread Converter;
        /// <summary>
        /// Runs the download off the UI thread. It is wired up in the constructor and started once,
        /// from DownloaderConverter_Load.
        /// </summary>
        private BackgroundWorker bw;
        /// <summary>
        /// Parses ffmpeg output lines. VideoConverter calls each of its Extract methods only on a
        /// line that already contains the matching key.
        /// </summary>
        private MethodsClass obj;

        // Streams for read and write operation
        private Stream streamLocal;
        /// <summary>
        /// Both fields are assigned by the using statements in bw_DoWork. They are fields so that
        /// DownloaderConverter_FormClosing can reach them, and they stay null until the download
        /// opens them.
        /// </summary>
        private Stream streamRemote;

        /// <summary>
        /// _convertAfterDownload and _conversion together decide whether a conversion follows the
        /// download. _format is the file extension without a dot. _folder is the target directory,
        /// and it may or may not end with a backslash.
        /// </summary>
        public DownloaderConverter(bool _convertAfterDownload, string _download_url, string _conversion, string _format, string _filename, string _folder)
        {
            // Must run first, since it creates the controls that Load and the update helpers write
            // to.
            InitializeComponent();
            obj = new MethodsClass();
            convertAfterDownload = _convertAfterDownload;
            download_url = _download_url;
            conversion = _conversion;
            format = _format;
            filename = _filename;
            folder = _folder;

            // The literal "\\\\" puts two backslash characters between folder and name. For
            // example, folder "media", filename "clip" and format "flv" give media\\clip.flv.
            filepath = folder + "\\\\" + filename + "." + format;

            // Generated once per window, so every temp file and output file this window makes
            // shares the same value.
            randomFileName = KeyGeneratorClass.Generate(8, 8);

            bw = new BackgroundWorker();
            // Without this, ReportProgress in bw_DoWork throws InvalidOperationException.
            bw.WorkerReportsProgress = true;
            // DoWork runs on a pool thread. ProgressChanged and RunWorkerCompleted return to the
            // UI thread, because RunWorkerAsync is called from Load on that thread.
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that called RunWorkerAsync, which is the UI
        /// thread, so the controls are touched directly. bw_DoWork catches its own exceptions and
        /// marks a failed download as cancelled, which ends here without a conversion.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // True only when bw_DoWork's catch set e.Cancel. The error has already been shown
                // there, so nothing else changes and both open buttons stay disabled.
                if (e.Cancelled)
                    return;
                lblStatus.Text = "Download completed...";
                // Empties the download bar so the same bar can show conversion progress from
                // ProgressChange.
                progressBar1.Value = 0;
                // A conversion runs only when convertAfterDownload is true and a conversion other
                // than "No conversion" was chosen. On this path the open buttons stay disabled
                // until StatusCompleted enables them. On the other path the download is the final
                // result, so the buttons are enabled at once.
                if (conversion != "No conversion" && convertAfterDownload == true)
                {
                    // Enables the Conversion Information box, whose labels Timer, Sizer and
                    // TotalTime fill during the conversion.
                    groupBox1.Enabled = true;


                    // The thread is created before the existence check and started after it. It
                    // therefore starts even when the downloaded file is absent and no temp copy
                    // was made.
                    Converter = new Thread(VideoConverter);

                    if (File.Exists(filepath))
                    {
                        string tempfile;

                        // The temp copy sits at the root of C: and is named from the prefix,
                        // randomFileName and the download's own extension. VideoConverter rebuilds
                        // exactly this name as ffmpeg's -i input, so changing either side alone
                        // breaks every branch.
                        tempfile = "C:\\tempfile4freevideoconverter" + randomFileName + "." + format;

                        // Working on a copy leaves the download in folder untouched, and
                        // VideoConverter deletes only the copy. The overwrite flag replaces a
                        // leftover temp of the same name instead of throwing IOException.
                        File.Copy(filepath, tempfile, true);

                        lblStatus.Text = "Starting conversion...";
                    }
                    // VideoConverter runs off the UI thread from here on, which is why it reaches
                    // controls only through the Invoke helpers.
                    Converter.Start();
                }
                else
                {
                    btnOpenFile.Enabled = true;
                    btnOpenFolder.Enabled = true;
                }
            }
            catch (Exception f)
            {
                // ToString includes the exception type, the message and the stack trace, not just
                // the message.
                MessageBox.Show(f.ToString());
            }
        }

        /// <summary>
        /// Runs on the UI thread. bw_DoWork caps the value at 100, which keeps it inside the
        /// ProgressBar's default range of 0 to 100.
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            lblProgress.Text = e.ProgressPercentage + "%";
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                string url = download_url;

                // This local shadows the field, so this.filename here is the field. The result
                // equals the filepath field.
                string filename = folder + "\\\\" + this.filename + "." + format;

                // A malformed address throws UriFormatException here, which the catch below turns
                // into a cancelled download.
                Uri url_up = new Uri(url);

                // This first request only learns the size. Its body is never read, and the
                // response is closed right after it arrives.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url_up);
                // A null Proxy sends only this request directly. It has no effect on the WebClient
                // below.
                request.Proxy = null;

                // GetResponse throws WebException for an error status such as 404. That cancels
                // the download before the local file is created.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                response.Close();
                // Holds -1 when the response has no Content-Length header. In that case the check
                // in the loop skips every progress report.
                long length = response.ContentLength;
                long bytesProcessed = 0;

                // WebClient makes a second, separate request for the body.
                using (WebClient client = new WebClient())
                {
                    // Assigning the fields inside the using statements lets FormClosing close the
                    // same streams. The using blocks still dispose both streams when they end.
                    using (streamRemote = client.OpenRead(new Uri(url)))
                    using (streamLocal = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        int bytesRead = 0;
                        // Each read asks for up to 81920 bytes. Read may return fewer, and only
                        // bytesRead bytes are written, so short reads are handled.
                        byte[] buffer = new byte[81920];

                        // Read returns 0 only at the end of the stream, which ends the loop.
                        while ((bytesRead = streamRemote.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            streamLocal.Write(buffer, 0, bytesRead);
                            bytesProcessed += bytesRead;

                            // Skips progress when the size is unknown (-1) or 0, so no division by
                            // zero happens.
                            if (length > 0)
                            {
                                double bytesIn = bytesProcessed;
                                double totalBytes = length;
                                double percentage = bytesIn / totalBytes;
                                // Worked example: 40960 of 163840 bytes gives 0.25, so 25. The
                                // cast truncates, so 99.9 becomes 99. Math.Min holds the value at
                                // 100 if the body runs longer than the header said.
                                int progress = (int)Math.Min(percentage * 100, 100);
                                // Every chunk posts a ProgressChanged to the UI thread, even when
                                // the percentage has not changed.
                                bw.ReportProgress(progress);
                            }
                        }
                        // Explicit Close before the using block ends. The later Dispose then has
                        // nothing left to release, and the same holds for streamRemote below.
                        streamLocal.Close();
                    }

                    streamRemote.Close();
                }

            }
            catch (Exception r)
            {
                // Setting Cancel makes RunWorkerCompletedEventArgs.Cancelled true, which
                // bw_RunWorkerCompleted uses to skip the conversion. If the failure came
                // mid-download, the partly written file stays in folder.
                e.Cancel = true;
                // DoWork does not return until this box is closed, so the completed event waits
                // for the user.
                MessageBox.Show(r.ToString());
            }
        }

        /// <summary>
        /// Runs once when the form loads. The shortened copies are for display only; the fields
        /// keep their full values for the download and for building paths.
        /// </summary>
        private void DownloaderConverter_Load(object sender, EventArgs e)
        {
            string folder1 = folder;
            string filename1 = filename;
            string url1 = download_url;

            // Worked example: a 75-character URL shows as its first 60 characters plus "...", 63
            // characters in all. A URL of 60 characters or fewer shows unchanged.
            if (url1.Length > 60)
            {
                url1 = url1.Substring(0, 60) + "...";
            }

            if (folder1.Length > 60)
            {
                folder1 = folder1.Substring(0, 60) + "...";
            }

            // File names use a shorter 30-character limit than URLs and folders.
            if (filename1.Length > 30)
            {
                filename1 = filename1.Substring(0, 30) + "...";
            }


            lblFolder.Text = folder1;
            lblFilename.Text = filename1;
            lblUrl.Text = url1;
            lblStatus.Text = "Downloading...";
            // Shows the conversion text as given, including "No conversion".
            lblConvertingTo.Text = conversion;

            // The download starts only after the labels are filled. Calling RunWorkerAsync a
            // second time while the worker is busy would throw InvalidOperationException.
            bw.RunWorkerAsync();

        }

        /// <summary>
        /// Runs on the Converter thread. Each if pairs one conversion text with one of three input
        /// formats, and the pairs are all distinct, so at most one branch runs. For any other
        /// format or text, nothing runs and StatusCompleted is never called, so the open buttons
        /// stay disabled. Every branch does the same steps: start ffmpeg on the temp copy, parse
        /// standard error for duration, time and size, copy the result into folder, delete both
        /// temps, reset the bar and mark completion.
        /// </summary>
        public void VideoConverter()
        {
            try
            {

                // MP3 from an flv temp. -ab 128kb sets the audio bit rate, and the .mp3 extension
                // of the output name tells ffmpeg which container to write.
                if (conversion == "MP3-player (audio only)" && format == "flv")
                {
                    // Sets lblStatus to "Converting..." through Invoke before ffmpeg starts.
                    StatusStarted();
                    StreamReader sr = null;
                    // Stays 0 until a Duration line is parsed. If a time= line came first,
                    // ProgressChange would divide by 0, and Convert.ToInt32 would throw
                    // OverflowException into the catch at the end.
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    // Started by bare name, so ffmpeg.exe must be found by the normal Windows
                    // executable search. If it is not found, Start throws and the catch at the end
                    // shows its message.
                    p.StartInfo.FileName = "ffmpeg.exe";
                    // Must be false, or Start throws InvalidOperationException because of the
                    // stream redirections below.
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    // Standard output is redirected but never read; only StandardError is
                    // consumed.
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    // The input and output temps both sit at the root of C:, share the prefix and
                    // randomFileName, and differ only in extension.
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".flv" + " -ab 128kb C:\\tempfile4freevideoconverter" + randomFileName + ".mp3";
                    p.Start();
                    // ReadLine on this pipe blocks until ffmpeg writes a line. That is acceptable
                    // because this is not the UI thread.
                    sr = p.StandardError;
                    // The first line is read before the do loop, so the body always runs at least
                    // once. If ffmpeg writes nothing at all, l is null, and l.Contains throws
                    // NullReferenceException into the catch.
                    l = sr.ReadLine();

                    // ffmpeg writes its banner, the Duration line and its running progress to
                    // standard error, which is why this loop reads StandardError and not
                    // StandardOutput. StreamReader.ReadLine ends a line at a carriage return as
                    // well as at a line feed, so each progress refresh that ffmpeg rewrites in
                    // place with a carriage return arrives here as a line of its own. The loop
                    // ends when the output ends (ReadLine gives null), or once the process has
                    // exited and the latest line read is empty, so lines still buffered after the
                    // exit are still read and shown.
                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            // The Duration text becomes a number of seconds that later time= lines
                            // are measured against.
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            // Shows the total in seconds, formatted by Convert.ToString with the
                            // current culture.
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            // Shows the same time text unparsed in lblConverted_time.
                            Timer(currentTime);
                        }
                        // One progress line can hold both time= and size=, so these are separate
                        // ifs, not else-ifs.
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        // conversionData collects every line joined with no separator, and
                        // ConversionLog() replaces the whole text of RichTextBox1 each time. That
                        // box is created with Visible set to false, so the log is kept but never
                        // shown. The field lives on the form, so it would keep growing if more
                        // than one branch ever ran.
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    // Releases the Process object's resources. The loop above ends only at the end
                    // of output or after exit with an empty line.
                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".mp3";

                    // Worked example: folder "media", filename "clip" and randomFileName R give
                    // media\clip_R.mp3. The underscore and R keep this name different from the
                    // download's name, media\\clip.flv.
                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".mp3", true);

                    // Only the two temps are removed; the download in folder stays. File.Delete
                    // does not throw when the file is already gone.
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".flv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".mp3");

                    // Zeroes the bar but not lblProgress; StatusCompleted sets that label to "0%"
                    // next.
                    ProgressReset();
                    StatusCompleted();

                    p.Close();
                }

                // Same MP3 steps as the flv branch, except the temp input carries the .m4p
                // extension.
                if (conversion == "MP3-player (audio only)" && format == "m4p")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    // The arguments differ from the flv branch only in the input extension.
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".m4p" + " -ab 128kb C:\\tempfile4freevideoconverter" + randomFileName + ".mp3";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".mp3";

                    // The result goes to folder with the _R.mp3 name shape, just as in the flv
                    // branch.
                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".mp3", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".m4p");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".mp3");

                    ProgressReset();
                    StatusCompleted();

                    p.Close();
                }

                // Same MP3 steps again, with the wmv temp as input.
                if (conversion == "MP3-player (audio only)" && format == "wmv")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".wmv" + " -ab 128kb C:\\tempfile4freevideoconverter" + randomFileName + ".mp3";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".mp3";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".mp3", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".wmv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".mp3");

                    ProgressReset();
                    StatusCompleted();

                    p.Close();
                }

                // AVI from an flv temp. No codec options are given, so ffmpeg uses its defaults
                // for the .avi container.
                if (conversion == "XVid MPEG-4 (AVI)" && format == "flv")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    // Only -i and the output name are passed; the output's .avi extension selects
                    // the container.
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".flv" + " C:\\tempfile4freevideoconverter" + randomFileName + ".avi";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".avi";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".avi", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".flv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".avi");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // AVI conversion of the m4p temp, with the same bare arguments as the flv branch.
                if (conversion == "XVid MPEG-4 (AVI)" && format == "m4p")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".m4p" + " C:\\tempfile4freevideoconverter" + randomFileName + ".avi";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".avi";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".avi", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".m4p");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".avi");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // AVI conversion of the wmv temp.
                if (conversion == "XVid MPEG-4 (AVI)" && format == "wmv")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".wmv" + " C:\\tempfile4freevideoconverter" + randomFileName + ".avi";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".avi";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".avi", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".wmv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".avi");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // WMV from an flv temp, with video codec wmv1 and IMA ADPCM audio (adpcm_ima_wav),
                // written to a .wmv temp.
                if (conversion == "Windows Media Video (V.7 WMV)" && format == "flv")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".flv" + " -vcodec wmv1 -acodec adpcm_ima_wav" + " C:\\tempfile4freevideoconverter" + randomFileName + ".wmv";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".wmv";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".wmv", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".flv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".wmv");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // Same WMV settings, with the m4p temp as input.
                if (conversion == "Windows Media Video (V.7 WMV)" && format == "m4p")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".m4p" + " -vcodec wmv1 -acodec adpcm_ima_wav" + " C:\\tempfile4freevideoconverter" + randomFileName + ".wmv";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".wmv";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".wmv", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".m4p");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".wmv");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // Same WMV settings with a wmv input. This is the only pairing whose input and
                // output share an extension.
                if (conversion == "Windows Media Video (V.7 WMV)" && format == "wmv")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    // The output gets a name of its own, since the input already has this format.
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".wmv" + " -vcodec wmv1 -acodec adpcm_ima_wav" + " C:\\tempfile4freevideoconverter" + randomFileName + "_out.wmv";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    // The copy reads the _out temp, but the file placed in folder still ends in
                    // the plain .wmv extension.
                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + "_out.wmv";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".wmv", true);

                    // The input temp is deleted first and the _out temp second; they are separate
                    // files, so order does not matter.
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".wmv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + "_out.wmv");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // 3GP for phones from an flv temp. -s qcif sets the frame size; the video is h263
                // at -r 10 frames per second and -b 180k; the audio is mono (-ac 1) libfaac at
                // 22050 Hz and 64k.
                if (conversion == "Mobile phone (H.263 3GP)" && format == "flv")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".flv" + " -s qcif -vcodec h263 -r 10 -b 180k -sameq -ab 64k -acodec libfaac -ac 1 -ar 22050" + " C:\\tempfile4freevideoconverter" + randomFileName + ".3gp";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".3gp";

                    // The result is named filename_R.3gp in folder, matching the .3gp temp.
                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".3gp", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".flv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".3gp");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // Same 3GP settings, with the m4p temp as input.
                if (conversion == "Mobile phone (H.263 3GP)" && format == "m4p")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".m4p" + " -s qcif -vcodec h263 -r 10 -b 180k -sameq -ab 64k -acodec libfaac -ac 1 -ar 22050" + " C:\\tempfile4freevideoconverter" + randomFileName + ".3gp";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".3gp";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".3gp", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".m4p");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".3gp");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // Same 3GP settings, with the wmv temp as input.
                if (conversion == "Mobile phone (H.263 3GP)" && format == "wmv")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".wmv" + " -s qcif -vcodec h263 -r 10 -b 180k -sameq -ab 64k -acodec libfaac -ac 1 -ar 22050" + " C:\\tempfile4freevideoconverter" + randomFileName + ".3gp";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".3gp";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".3gp", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".wmv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".3gp");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // Writes an .m4a temp using only audio options (128k, two channels, 48000 Hz),
                // then copies it to a name ending in .mp4. The copy changes only the extension,
                // not the contents.
                if (conversion == "PSP video (MPEG-4 MP4)" && format == "flv")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    // No video options appear here; the .m4a extension of the temp decides the
                    // container ffmpeg writes.
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".flv" + " -ab 128k -ac 2 -ar 48000" + " C:\\tempfile4freevideoconverter" + randomFileName + ".m4a";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".m4a";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".mp4", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".flv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".m4a");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // Same .m4a-to-.mp4 steps, with the m4p temp as input.
                if (conversion == "PSP video (MPEG-4 MP4)" && format == "m4p")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".m4p" + " -ab 128k -ac 2 -ar 48000" + " C:\\tempfile4freevideoconverter" + randomFileName + ".m4a";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".m4a";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".mp4", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".m4p");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".m4a");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // Same .m4a-to-.mp4 steps, with the wmv temp as input.
                if (conversion == "PSP video (MPEG-4 MP4)" && format == "wmv")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".wmv" + " -ab 128k -ac 2 -ar 48000" + " C:\\tempfile4freevideoconverter" + randomFileName + ".m4a";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".m4a";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".mp4", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".wmv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".m4a");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // H.264 MP4 from an flv temp: libx264 at 320x240 and 30000/1001 frames per second
                // with capped rate and buffer, plus two-channel libfaac audio at 48000 Hz and
                // 192k.
                if (conversion == "iPhone4 video (H.264 MP4)" && format == "flv")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".flv" + " -s 320x240 -r 30000/1001 -b 200k -bt 240k -vcodec libx264 -coder 0 -bf 0 -refs 1 -flags2 -wpred-dct8x8 -level 30 -maxrate 10M -bufsize 10M -acodec libfaac -ac 2 -ar 48000 -ab 192k" + " C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";

                    // The temp and the result both end in .mp4, so only the folder and the name
                    // before the extension change.
                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".mp4", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".flv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".mp4");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // Same H.264 settings, with the m4p temp as input.
                if (conversion == "iPhone4 video (H.264 MP4)" && format == "m4p")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".m4p" + " -s 320x240 -r 30000/1001 -b 200k -bt 240k -vcodec libx264 -coder 0 -bf 0 -refs 1 -flags2 -wpred-dct8x8 -level 30 -maxrate 10M -bufsize 10M -acodec libfaac -ac 2 -ar 48000 -ab 192k" + " C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".mp4", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".m4p");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".mp4");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // Same H.264 settings, with the wmv temp as input.
                if (conversion == "iPhone4 video (H.264 MP4)" && format == "wmv")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".wmv" + " -s 320x240 -r 30000/1001 -b 200k -bt 240k -vcodec libx264 -coder 0 -bf 0 -refs 1 -flags2 -wpred-dct8x8 -level 30 -maxrate 10M -bufsize 10M -acodec libfaac -ac 2 -ar 48000 -ab 192k" + " C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".mp4", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".wmv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".mp4");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // MP4 from an flv temp. The audio stream is copied unchanged (-acodec copy), -b
                // 320000 sets the video bit rate, and the video codec is left to ffmpeg's default
                // for .mp4.
                if (conversion == "iPad video (H.264 MP4)" && format == "flv")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".flv" + " -acodec copy -b 320000" + " C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".mp4", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".flv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".mp4");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // Same audio-copy settings, with the m4p temp as input.
                if (conversion == "iPad video (H.264 MP4)" && format == "m4p")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".m4p" + " -acodec copy -b 320000" + " C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".mp4", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".m4p");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".mp4");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // Same audio-copy settings, with the wmv temp as input.
                if (conversion == "iPad video (H.264 MP4)" && format == "wmv")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".wmv" + " -acodec copy -b 320000" + " C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".mp4", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".wmv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".mp4");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // MP4 from an flv temp with only -b 256k and a 176x144 frame size. No codec is
                // named, so ffmpeg uses its defaults for .mp4.
                if (conversion == "Mobile phone (H.263 MP4)" && format == "flv")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".flv" + " -b 256k -s 176x144" + " C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".mp4", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".flv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".mp4");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // Same 256k, 176x144 settings, with the m4p temp as input.
                if (conversion == "Mobile phone (H.263 MP4)" && format == "m4p")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".m4p" + " -b 256k -s 176x144" + " C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".mp4", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".m4p");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".mp4");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }

                // Same 256k, 176x144 settings, with the wmv temp as input.
                if (conversion == "Mobile phone (H.263 MP4)" && format == "wmv")
                {
                    StatusStarted();
                    StreamReader sr = null;
                    double totaltime = 0.0;
                    String l = null;
                    Process p = null;

                    p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = "ffmpeg.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.Arguments = "-i C:\\tempfile4freevideoconverter" + randomFileName + ".wmv" + " -b 256k -s 176x144" + " C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";
                    p.Start();
                    sr = p.StandardError;
                    l = sr.ReadLine();

                    do
                    {
                        if (l.Contains("Duration: "))
                        {
                            string totalstringtimer1 = obj.ExtractDuration(l);
                            totaltime = obj.TotalStringToSeconds(totalstringtimer1);
                            TotalTime(Convert.ToString(totaltime));
                        }
                        if (l.Contains("time="))
                        {
                            string currentTime = obj.ExtractTime(l);
                            ProgressChange(Convert.ToDouble(currentTime), totaltime);
                            Timer(currentTime);
                        }
                        if (l.Contains("size="))
                        {
                            string length = obj.ExtractSize(l);
                            Sizer(length);
                        }
                        conversionData = conversionData + l;
                        ConversionLog(conversionData);
                        l = sr.ReadLine();
                    }
                    while (l != null && !(p.HasExited && (String.Compare(l, "") == 0 || l == null)));

                    p.Close();

                    string destination1 = "C:\\tempfile4freevideoconverter" + randomFileName + ".mp4";

                    File.Copy(destination1, folder + "\\" + filename + "_" + randomFileName + ".mp4", true);

                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".wmv");
                    File.Delete("C:\\tempfile4freevideoconverter" + randomFileName + ".mp4");

                    ProgressReset();
                    StatusCompleted();
                    p.Close();
                }
            }
            catch (Exception)
            {
                // Any exception from a branch ends here, whether from starting ffmpeg, parsing,
                // copying or deleting. The deletes and StatusCompleted are skipped, so temps may
                // stay under C: and the open buttons stay disabled. The box is shown from the
                // Converter thread.
                MessageBox.Show("Unknown error occurd while converting file \nFile : " + filename + "." + format);
            }
        }

        /// <summary>
        /// Shared signature for the parameterless helpers ProgressReset, StatusStarted and
        /// StatusCompleted, so each can pass itself to Invoke.
        /// </summary>
        public delegate void SetTextCallback2();
        /// <summary>
        /// Called from the Converter thread. Invoke re-enters this same method on the UI thread,
        /// where InvokeRequired is false and the else branch runs. Invoke waits, so the converter
        /// does not go on until the bar is zero.
        /// </summary>
        void ProgressReset()
        {
            if (progressBar1.InvokeRequired)
            {
                SetTextCallback2 gm2 = new SetTextCallback2(ProgressReset);
                this.Invoke(gm2);
            }
            else { progressBar1.Value = 0; }
        }

        /// <summary>
        /// Matches ProgressChange so it can pass itself to Invoke, with its two arguments boxed in
        /// an object array.
        /// </summary>
        public delegate void SetTextCallback3(double time, double totalTime);
        void ProgressChange(double time, double totalTime)
        {
            // Both controls were created on the UI thread, so the two InvokeRequired values agree.
            // From the Converter thread both are true and the call is sent again with the same
            // arguments.
            if (progressBar1.InvokeRequired && lblProgress.InvokeRequired)
            {
                SetTextCallback3 gm3 = new SetTextCallback3(ProgressChange);
                this.Invoke(gm3, new object[] { time, totalTime });
            }
            else
            {
                // Worked example: time 30 and totalTime 120 give 25, so the bar shows 25 and the
                // label shows "25%". Convert.ToInt32 rounds to the nearest integer and rounds ties
                // to even, so 12.5 shows as 12. The check keeps Value within the default Maximum
                // of 100, since a larger value makes ProgressBar throw ArgumentOutOfRangeException.
                // Values above 100 are dropped, and the bar keeps its last value.
                if (Convert.ToInt32((time / totalTime) * 100) <= 100)
                {
                    progressBar1.Value = Convert.ToInt32((time / totalTime) * 100);
                    lblProgress.Text = Convert.ToInt32((time / totalTime) * 100).ToString() + "%";
                }
            }
        }

        /// <summary>
        /// The last step of each branch. This is the only place that enables the open buttons after
        /// a conversion. All four controls share the UI thread, so from the Converter thread every
        /// part of the || test is true.
        /// </summary>
        void StatusCompleted()
        {
            if (lblStatus.InvokeRequired || lblProgress.InvokeRequired || btnOpenFile.InvokeRequired || btnOpenFolder.InvokeRequired)
            {
                SetTextCallback2 gm4 = new SetTextCallback2(StatusCompleted);
                this.Invoke(gm4);
            }
            else
            {
                lblStatus.Text = "Conversion completed...";
                // Resets only the label text; ProgressReset has already zeroed the bar just
                // before.
                lblProgress.Text = "0%";
                btnOpenFile.Enabled = true;
                btnOpenFolder.Enabled = true;
            }
        }

        /// <summary>
        /// Called first in every branch, before ffmpeg starts.
        /// </summary>
        void StatusStarted()
        {
            if (lblStatus.InvokeRequired)
            {
                SetTextCallback2 gm5 = new SetTextCallback2(StatusStarted);
                this.Invoke(gm5);
            }
            else
            {
                lblStatus.Text = "Converting...";
            }
        }

        /// <summary>
        /// Shared signature for the one-string helpers Sizer, Timer, TotalTime and ConversionLog.
        /// </summary>
        public delegate void SetTextCallback1(string text);
        /// <summary>
        /// Shows the text from obj.ExtractSize unparsed in lblConverted_size. The test reads
        /// lblConverted_time, but both labels live on the UI thread, so the result is the same.
        /// </summary>
        void Sizer(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (lblConverted_time.InvokeRequired)
            {
                SetTextCallback1 gm1 = new SetTextCallback1(Sizer);
                this.Invoke(gm1, new object[] { text });
            }
            else { lblConverted_size.Text = text; }
        }

        /// <summary>
        /// Receives the raw text from ExtractTime, the same value ProgressChange gets after it is
        /// parsed to a number.
        /// </summary>
        void Timer(string text)
        {
            if (lblConverted_time.InvokeRequired)
            {
                SetTextCallback1 gm1 = new SetTextCallback1(Timer);
                this.Invoke(gm1, new object[] { text });
            }
            else { lblConverted_time.Text = text; }
        }

        /// <summary>
        /// Receives totaltime in seconds as text, once for each Duration line ffmpeg prints.
        /// </summary>
        void TotalTime(string text)
        {
            if (lblT_time.InvokeRequired)
            {
                SetTextCallback1 gm1 = new SetTextCallback1(TotalTime);
                this.Invoke(gm1, new object[] { text });
            }
            else { lblT_time.Text = text; }
        }

        /// <summary>
        /// Each call replaces the whole text with the growing log, so every update costs more as
        /// the log gets longer.
        /// </summary>
        void ConversionLog(string text)
        {
            if (RichTextBox1.InvokeRequired)
            {
                SetTextCallback1 gm1 = new SetTextCallback1(ConversionLog);
                this.Invoke(gm1, new object[] { text });
            }
            else { RichTextBox1.Text = text; }
        }

        /// <summary>
        /// Opens the downloaded file, not the converted one, which carries the _ and randomFileName
        /// suffix. Any exception from Process.Start shows the same "File not found" message.
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Same path with two backslash characters that the constructor builds for
                // filepath.
                Process.Start(folder + "\\\\" + filename + "." + format);
            }
            catch
            {
                MessageBox.Show("File not found");
            }
        }

        /// <summary>
        /// Starts explorer.exe with /select, which opens the folder with the item highlighted. The
        /// path is wrapped in double quotes so spaces keep it a single argument. Like btnOpenFile,
        /// it points at the download, not the converted file.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Worked example: folder "media\" gives media\clip.flv, and folder "media" gets a
                // backslash added, giving the same path.
                if (folder.EndsWith("\\"))
                {
                    string temp;
                    temp = "/select,\"" + folder + filename + "." + format + "\"";
                    Process.Start("explorer.exe", temp);
                }
                else
                {
                    string temp;
                    temp = "/select,\"" + folder + "\\" + filename + "." + format + "\"";
                    Process.Start("explorer.exe", temp);
                }

            }
            catch
            {
                // Only a failure to start explorer.exe reaches this catch. What explorer does with
                // a path that does not exist is up to explorer.
                MessageBox.Show("Path not found");
            }
        }

        /// <summary>
        /// Closing streamLocal while bw_DoWork is still in its loop makes the next Write throw
        /// ObjectDisposedException, which bw_DoWork's catch turns into a cancelled result. The
        /// empty catch absorbs the NullReferenceException raised when no stream has been opened
        /// yet. The Converter thread and ffmpeg are not stopped here.
        /// </summary>
        private void DownloaderConverter_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // After a finished download, both fields still hold the disposed streams, and
                // calling Close on them again does nothing.
                streamLocal.Close();
                streamRemote.Close();
            }
            catch
            {
            }
        }
    }
}
