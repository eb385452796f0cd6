/*
 * Drives the program through what a user does. Each public scenario starts Form1 with AppHost's
 * Start and serves pages or files from a local WebServer. It finds controls by name with Get and
 * runs its actions on the form's thread with On. Most progress is awaited by polling WaitUntil on
 * the page URL, the tab title, worker busy flags or open forms; fixed pauses appear only where
 * capture needs time to see traffic. Clicks that open a modal dialog or message box go through
 * BeginInvoke, so the test thread stays free to find and dismiss the dialog.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static sniffing.Tests.AppHost;

namespace sniffing.Tests
{
    /// <summary>
    /// What a user does with the program, each run by AppHost in a process of its own.
    /// </summary>
    public static class Scenarios
    {
        static WebBrowser Browser(TabPage tab)
        {
            // Each tab's first control is taken as its browser; the cast throws if some other
            // control comes first.
            return (WebBrowser)tab.Controls[0];
        }

        /// <summary>
        /// Waits until the selected tab shows url, with the title when one is given, and the
        /// favicon worker is free again.
        /// </summary>
        static void WaitFor(Form1 form, string url, string title = null)
        {
            TabControl tabs = Get<TabControl>(form, "tabControl1");
            WaitUntil(url, () => On(form, () =>
            {
                HtmlDocument document = Browser(tabs.SelectedTab).Document;
                // A tab's text is its page title followed by three spaces, so "Page one" shows as
                // "Page one   ". The bw worker must also be idle before the wait ends.
                return document != null && document.Url.ToString() == url
                    && (title == null || tabs.SelectedTab.Text == title + "   ")
                    && !Get<BackgroundWorker>(form, "bw").IsBusy;
            }));
        }

        static void Go(Form1 form, string url)
        {
            On(form, () =>
            {
                Get<ToolStripComboBox>(form, "txtAddress").Text = url;
                // The wait that follows needs the selected tab to reach exactly this URL, so a URL
                // that the browser rewrites would never match.
                Get<ToolStripButton>(form, "btnGo").PerformClick();
            });
            WaitFor(form, url);
        }

        static string[] TabUrls(Form1 form)
        {
            // Gives the URLs in tab order; each tab's browser must already have a document, or
            // reading its Url throws.
            return On(form, () => Get<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(t => Browser(t).Document.Url.ToString()).ToArray());
        }

        static void Click(Form1 form, string item)
        {
            On(form, () => Get<ToolStripItem>(form, item).PerformClick());
        }

        public static void Browsing()
        {
            WebServer web = new WebServer();
            string one = web.Page("one.html", "<html><head><title>Page one</title></head><body><a href=\"two.html\">two</a></body></html>");
            string two = web.Page("two.html", "<title>Page two</title>");
            Form1 form = Start();
            ToolStripComboBox address = Get<ToolStripComboBox>(form, "txtAddress");

            Go(form, one);
            WaitFor(form, one, "Page one");
            Assert.Equal(one, On(form, () => address.Text));

            On(form, () =>
            {
                address.Text = two;
                // Calls the private key handler directly with a carriage return, as pressing Enter
                // in the address box would.
                Call(form, "txtAddress_KeyPress", address, new KeyPressEventArgs('\r'));
            });
            WaitFor(form, two, "Page two");

            Click(form, "btnBack");
            WaitFor(form, one, "Page one");
            // Back returns to page one and also puts its URL back into the address box.
            Assert.Equal(one, On(form, () => address.Text));
            Click(form, "btnForward");
            WaitFor(form, two, "Page two");

            // Exit stops the capture and ends Program's Main.
            Thread sniffer = Get<Thread>(form, "Sniffer");
            // The click is queued rather than awaited, because it ends the thread that runs it.
            form.BeginInvoke((Action)(() => Get<ToolStripButton>(form, "btnExit").PerformClick()));
            WaitUntil("the end of the program", () => !ui.IsAlive && !sniffer.IsAlive);
        }

        public static void Tabs()
        {
            WebServer web = new WebServer();
            // Five pages, a.html to e.html, each titled with its letter: url[0] is a and url[4] is
            // e.
            string[] url = "abcde".Select(c => web.Page(c + ".html", "<title>" + c + "</title>")).ToArray();
            Form1 form = Start();
            TabControl tabs = Get<TabControl>(form, "tabControl1");
            Go(form, url[0]);
            // Adds three tabs, which leaves four: a, b, c and d, with d selected.
            for (int i = 1; i < 4; i++)
            {
                Click(form, "btnAddTab");
                Go(form, url[i]);
            }

            // Mono refreshes the browser around a modal dialog, such as Shortcuts; the page stays.
            form.BeginInvoke((Action)(() => Get<ToolStripItem>(form, "btnShortcuts").PerformClick()));
            // The Shortcuts dialog must be closed before the next click, and the open pages must
            // be unchanged afterwards.
            CloseForm(WaitForForm<Shortcuts>());
            // Duplicating the selected tab d appends a second d, which makes five tabs.
            Click(form, "duplicateTabToolStripMenuItem");
            WaitFor(form, url[3]);
            Assert.Equal(new[] { url[0], url[1], url[2], url[3], url[3] }, TabUrls(form));

            // Removing the selected tab takes one d off again.
            Click(form, "btnRemoveTab");
            Assert.Equal(new[] { url[0], url[1], url[2], url[3] }, TabUrls(form));

            On(form, () => tabs.SelectTab(1));
            // With b selected at index 1, closing the tabs on the right drops c and d.
            Click(form, "closeTabsOnRightToolStripMenuItem");
            Assert.Equal(new[] { url[0], url[1] }, TabUrls(form));

            // Closing the tabs on the left drops a, which leaves b; b must still be shown.
            Click(form, "closeTabsOnLeftToolStripMenuItem");
            Assert.Equal(new[] { url[1] }, TabUrls(form));
            Assert.True(On(form, () => tabs.SelectedTab.Visible));

            // Builds b, e and a, selects e and closes the others, which leaves e alone.
            Click(form, "addNewTabToolStripMenuItem");
            Go(form, url[4]);
            Click(form, "btnAddTab");
            Go(form, url[0]);
            On(form, () => tabs.SelectTab(1));
            Click(form, "closeAllOtherTabsToolStripMenuItem");
            Assert.Equal(new[] { url[4] }, TabUrls(form));

            // The most recently closed tab comes back first.
            Click(form, "restoreRecentClosedTabToolStripMenuItem");
            // The first restore brings back b and the second brings back a, each added after e.
            WaitFor(form, url[1]);
            Click(form, "restoreRecentClosedTabToolStripMenuItem");
            WaitFor(form, url[0]);
            Assert.Equal(new[] { url[4], url[1], url[0] }, TabUrls(form));

            // The last tab stays.
            Click(form, "closeToolStripMenuItem");
            // Three closes against e, b and a still leave one tab.
            Click(form, "closeToolStripMenuItem");
            Click(form, "closeToolStripMenuItem");
            Assert.Equal(new[] { url[4] }, TabUrls(form));
        }

        public static void OpenLinkInNewTab()
        {
            WebServer web = new WebServer();
            string target = web.Page("target.html", "<title>Target</title>");
            string links = web.Page("links.html", "<title>Links</title><a href=\"target.html\">target</a><img src=\"pic.png\">");
            Form1 form = Start();
            Go(form, links);

            ContextMenuStrip menu = Get<ContextMenuStrip>(form, "CMenuMain");
            // Opens the context menu at (5, 5) in the browser, over the start of the page; the
            // open-link item must then be visible, and clicking it opens target.
            On(form, () => menu.Show(Browser(Get<TabControl>(form, "tabControl1").SelectedTab), new Point(5, 5)));
            Assert.True(On(form, () => Get<ToolStripItem>(form, "openLinkInNewTabToolStripMenuItem").Visible));
            Click(form, "openLinkInNewTabToolStripMenuItem");
            On(form, () => menu.Close());

            WaitFor(form, target, "Target");
            // The link opens in a second tab, while the first tab keeps links.html.
            Assert.Equal(new[] { links, target }, TabUrls(form));
        }
    
        static T WaitForForm<T>() where T : Form
        {
            T form = null;
            // Polls the open forms for the first T whose window handle exists, so callers can run
            // code on its thread. The form is assigned inside the condition and returned once the
            // condition holds.
            WaitUntil(typeof(T).Name, () => (form = Application.OpenForms.OfType<T>().FirstOrDefault()) != null && form.IsHandleCreated);
            return form;
        }

        static void CloseForm(Form form)
        {
            On(form, () => form.Close());
            // Close runs on the form's own thread. The wait ends only when the form has left
            // OpenForms, so the next step never finds a stale dialog.
            WaitUntil("closing " + form.Name, () => !Application.OpenForms.Cast<Form>().Contains(form));
        }

        /// <summary>
        /// Lists a link as the capture does and selects it.
        /// </summary>
        static void List(Form1 form, string filter, string url)
        {
            ListView list = Get<ListView>(form, "_ListView");
            On(form, () =>
            {
                list.Items.Clear();
                // The columns are blank, "1", the filter, the size and the URL. As DownloadRules
                // checks, the filter decides the download's format and the URL becomes
                // download_url.
                list.Items.Add(new ListViewItem(new[] { "", "1", filter, "2 MB", url })).Selected = true;
            });
        }

        public static void Capture()
        {
            WebServer web = new WebServer();
            // Three links: a 2 MB FLV, a 1000-byte FLV and a 2 MB file with another extension.
            // Only the first one is expected in the list.
            string video = web.Put("media/video.flv", new byte[2 * 1024 * 1024]);
            string small = web.Put("media/small.flv", new byte[1000]);
            string other = web.Put("media/other.bin", new byte[2 * 1024 * 1024]);
            Form1 form = Start();
            ListView list = Get<ListView>(form, "_ListView");

            // Capture starts on the host name's address, which Mono takes from the network
            // interface; the server is on 127.0.0.1. Start replaces that capture.
            Thread atLoad = Get<Thread>(form, "Sniffer");
            On(form, () => Get<ToolStripComboBox>(form, "cmbIp").Text = "127.0.0.1");
            Click(form, "btnStartGrabber");
            Assert.False(atLoad.IsAlive);
            // Gives the new capture time to begin before any traffic is sent.
            Thread.Sleep(1000);
            // A modal dialog, here About, leaves the capture running.
            form.BeginInvoke((Action)(() => Get<ToolStripItem>(form, "aboutSoftwareToolStripMenuItem").PerformClick()));
            CloseForm(WaitForForm<about>());
            // One probe runs at a time and a link seen meanwhile is passed over, so each request
            // waits for the probe of the one before.
            BackgroundWorker probe = Get<BackgroundWorker>(form, "bw_DetectVideo");
            foreach (string url in new[] { video, small, other })
            {
                using (WebClient client = new WebClient())
                    client.DownloadData(url);
                // The pause lets the capture see the request and start its probe before the busy
                // flag is read; without it the wait could end before the probe begins.
                Thread.Sleep(1000);
                WaitUntil("the probe", () => !probe.IsBusy);
            }
            // Compares the rows as text. "2 MB" is 2 × 1024 × 1024 bytes; the small file and the
            // .bin file are not listed.
            Assert.Equal(new[] { new[] { "", "1", "flv", "2 MB", video } }, On(form, () => list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(t => t.Text).ToArray()).ToArray()));

            On(form, () =>
            {
                list.Items[0].Selected = true;
                // Calls the list's protected OnClick directly. A click on the selected row copies
                // its URL to the clipboard, shows a status and enables Download/Convert.
                Call(list, "OnClick", EventArgs.Empty);
            });
            Assert.Equal("Download link copied...", On(form, () => Get<ToolStripStatusLabel>(form, "lblStatus").Text));
            Assert.True(On(form, () => Get<ToolStripButton>(form, "btnDownloadConvert").Enabled));
            Assert.Equal(video, On(form, () => Clipboard.GetText()));

            // The probe of a slowly served link keeps that link while another is seen.
            string slow = web.Put("slow/video.flv", new byte[2 * 1024 * 1024]);
            new WebClient().DownloadDataAsync(new Uri(slow));
            // The slow request keeps running; half a second later a quick request for video is
            // made while the slow link is still being probed.
            Thread.Sleep(500);
            using (WebClient client = new WebClient())
                client.DownloadData(video);
            WaitUntil("the probe", () => !probe.IsBusy);
            // The slow link is listed after the earlier video row, and the second video request
            // adds no row.
            Assert.Equal(new[] { video, slow }, On(form, () => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text).ToArray()));

            Click(form, "btnClear");
            Assert.Equal(0, On(form, () => list.Items.Count));

            // After Stop nothing more is listed.
            Click(form, "btnStopGrabber");
            // Gives Stop time to take effect, then sends a request and allows two seconds in which
            // it would be listed if capture were still running.
            Thread.Sleep(500);
            using (WebClient client = new WebClient())
                client.DownloadData(video);
            Thread.Sleep(2000);
            Assert.Equal(0, On(form, () => list.Items.Count));

            On(form, () => Get<ToolStripComboBox>(form, "cmbIp").Text = "");
            // Queued with BeginInvoke because the message box blocks the form's thread;
            // DismissMessageBox returns the text of the message.
            form.BeginInvoke((Action)(() => Get<ToolStripButton>(form, "btnStartGrabber").PerformClick()));
            Assert.Equal("Please select IP!", DismissMessageBox());
        }

        /// <summary>
        /// The format each filter gives the download, as BeginDownload receives it, and the
        /// messages that refuse a download.
        /// </summary>
        public static void DownloadRules()
        {
            Form1 form = Start();
            string youtube = "c.youtube.com/videoplayback";
            // Each row holds a filter, a URL and the expected format. YouTube itags 18, 22 and 37
            // give m4p and itags 5, 34 and 35 give flv; megavideo gives flv, mp4 gives m4p and wmv
            // gives wmv.
            string[,] cases =
            {
                { youtube, "http://v1.c.youtube.com/videoplayback?id=1&itag=18", "m4p" },
                { youtube, "http://v1.c.youtube.com/videoplayback?id=1&itag=22", "m4p" },
                { youtube, "http://v1.c.youtube.com/videoplayback?id=1&itag=37", "m4p" },
                { youtube, "http://v1.c.youtube.com/videoplayback?id=1&itag=5", "flv" },
                { youtube, "http://v1.c.youtube.com/videoplayback?id=1&itag=34", "flv" },
                { youtube, "http://v1.c.youtube.com/videoplayback?id=1&itag=35", "flv" },
                { "megavideo.com/files/", "http://www.megavideo.com/files/abc/", "flv" },
                { "mp4", "http://host/clip.mp4", "m4p" },
                { "wmv", "http://host/clip.wmv", "wmv" },
            };
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                List(form, cases[i, 0], cases[i, 1]);
                Click(form, "btnDownloadConvert");
                BeginDownload begin = WaitForForm<BeginDownload>();
                // The URL and the format are joined, so a failure shows both together.
                Assert.Equal(cases[i, 1] + " " + cases[i, 2], Get<string>(begin, "download_url") + " " + Get<string>(begin, "format"));
                CloseForm(begin);
            }

            // BeginDownload refuses an empty file name or folder and stays open.
            Click(form, "btnDownloadConvert");
            BeginDownload refusing = WaitForForm<BeginDownload>();
            Button download = Get<Button>(refusing, "btnDownload");
            refusing.BeginInvoke((Action)(() => download.PerformClick()));
            Assert.Equal("Please enter a file name!", DismissMessageBox());
            On(refusing, () => Get<TextBox>(refusing, "txtFileName").Text = "clip");
            refusing.BeginInvoke((Action)(() => download.PerformClick()));
            Assert.Equal("Please select a folder!", DismissMessageBox());
            Assert.Empty(Application.OpenForms.OfType<DownloaderConverter>());
            CloseForm(refusing);

            On(form, () => Get<ListView>(form, "_ListView").Items.Clear());
            // With the list empty, the button shows a message instead of opening BeginDownload.
            form.BeginInvoke((Action)(() => Get<ToolStripButton>(form, "btnDownloadConvert").PerformClick()));
            Assert.Equal("Please select a download link to download...", DismissMessageBox());
        }

        /// <summary>
        /// A small video that ffmpeg makes now.
        /// </summary>
        static byte[] Movie(string format)
        {
            // A GUID file name keeps runs apart; the file is deleted once it has been read.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + format);
            // ffmpeg must be on the PATH. It makes a 2-second 176×144 test pattern at 10 frames
            // per second with a sine tone; -shortest ends the output at the shorter input, and the
            // file extension picks the container.
            using (Process ffmpeg = Process.Start("ffmpeg", "-v error -f lavfi -i testsrc=duration=2:size=176x144:rate=10 -f lavfi -i sine=duration=2 -shortest " + file))
                ffmpeg.WaitForExit();
            byte[] movie = File.ReadAllBytes(file);
            File.Delete(file);
            return movie;
        }

        /// <summary>
        /// Fills in BeginDownload for the selected link, starts it and gives the
        /// DownloaderConverter it opens.
        /// </summary>
        static DownloaderConverter Download(Form1 form, string name, string folder, string conversion)
        {
            Click(form, "btnDownloadConvert");
            BeginDownload begin = WaitForForm<BeginDownload>();
            // All fields are set and Download is pressed in one call on the dialog's thread; the
            // DownloaderConverter that opens is then awaited.
            On(begin, () =>
            {
                Get<TextBox>(begin, "txtFileName").Text = name;
                Get<TextBox>(begin, "txtFolder").Text = folder;
                Get<ComboBox>(begin, "cmbConversion").SelectedItem = conversion;
                Get<Button>(begin, "btnDownload").PerformClick();
            });
            return WaitForForm<DownloaderConverter>();
        }

        public static void DownloadAndConvert()
        {
            // Output goes to a downloads folder under the working directory, which is created if
            // absent.
            string folder = Path.Combine(Environment.CurrentDirectory, "downloads");
            Directory.CreateDirectory(folder);
            byte[] movie = Movie("flv");
            WebServer web = new WebServer();
            Form1 form = Start();
            List(form, "flv", web.Put("movie.flv", movie));

            DownloaderConverter dialog = Download(form, "plain", folder, "No conversion");
            // Both open buttons being enabled marks the end of the download; plain.flv must then
            // equal the served bytes.
            WaitUntil("the download", () => On(dialog, () => Get<Button>(dialog, "btnOpenFile").Enabled && Get<Button>(dialog, "btnOpenFolder").Enabled));
            Assert.Equal("Download completed...", On(dialog, () => Get<Label>(dialog, "lblStatus").Text));
            Assert.Equal(movie, File.ReadAllBytes(Path.Combine(folder, "plain.flv")));
            CloseForm(dialog);

            // The download's format and the conversion; WMV to WMV needs an output of its own.
            foreach (string[] conversion in new[] { new[] { "flv", "MP3-player (audio only)", "mp3" }, new[] { "flv", "XVid MPEG-4 (AVI)", "avi" }, new[] { "wmv", "Windows Media Video (V.7 WMV)", "wmv" } })
            {
                // Each entry gives the source format, the conversion as the combo box lists it,
                // and the output extension. FLV reuses the first movie, while WMV needs a new one
                // from ffmpeg.
                byte[] source = conversion[0] == "flv" ? movie : Movie(conversion[0]);
                // Each source is served at its own path, for example mp3/movie.flv.
                List(form, conversion[0], web.Put(conversion[2] + "/movie." + conversion[0], source));
                dialog = Download(form, conversion[2], folder, conversion[1]);
                // Conversion can take long, so this wait is given a larger limit.
                WaitUntil(conversion[1], () => On(dialog, () => Get<Label>(dialog, "lblStatus").Text) == "Conversion completed...", 120);
                string key = Get<string>(dialog, "randomFileName");
                // The converted file is named name_key.ext with the dialog's random key, for
                // example avi_<key>.avi. It must be non-empty and differ from the source.
                byte[] converted = File.ReadAllBytes(Path.Combine(folder, conversion[2] + "_" + key + "." + conversion[2]));
                Assert.True(converted.Length > 0);
                Assert.NotEqual(source, converted);
                Assert.True(On(dialog, () => Get<Button>(dialog, "btnOpenFolder").Enabled));
                CloseForm(dialog);
            }

            // Closing the dialog during a download stops the transfer; the worker says why.
            List(form, "flv", web.Put("slow/movie.flv", new byte[3 * 1024 * 1024]));
            dialog = Download(form, "slow", folder, "No conversion");
            // Closing only after some progress shows makes sure the transfer has started.
            WaitUntil("the download under way", () => On(dialog, () => Get<ProgressBar>(dialog, "progressBar1").Value) > 0);
            CloseForm(dialog);
            // The worker's message box names an exception.
            Assert.Contains("Exception", DismissMessageBox());
            Thread.Sleep(6000);
            // After six seconds the server must have no slow transfer still open.
            Assert.Null(web.SlowTransfer);
        }
    }
}
