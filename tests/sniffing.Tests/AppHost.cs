using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace sniffing.Tests
{
    /// <summary>
    /// Runs the program as Program starts it, in a process of its own: Mono takes
    /// Application.StartupPath from the process's command line, and Form1 reads filter.txt and
    /// images/ from there. "mono sniffing.Tests.exe Name" runs Scenarios.Name against it.
    /// </summary>
    public static class AppHost
    {
        [DllImport("libc")]
        private static extern void _exit(int status);

        public static int Main(string[] args)
        {
            int status = 0;
            try
            {
                typeof(Scenarios).GetMethod(args[0]).Invoke(null, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
                status = 1;
            }
            // Ends at once: the program's own threads would otherwise keep running, or fail on
            // their way down.
            Console.Out.Flush();
            _exit(status);
            return status;
        }

        /// <summary>
        /// Runs one scenario from a working folder that holds "C:", the stand-in for drive C, with
        /// stubs/ on PATH, as the start command does.
        /// </summary>
        public static void Run(string scenario)
        {
            // The runner may load this assembly from a copy elsewhere.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sniffing.Tests.exe");
            string stubs = Path.GetDirectoryName(exe);
            while (!File.Exists(Path.Combine(stubs, "stubs", "ffmpeg.exe")))
                stubs = Path.GetDirectoryName(stubs);
            string work = Path.Combine(Path.GetTempPath(), "sniffing-" + scenario + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(work, "C:"));

            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + scenario);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.WorkingDirectory = work;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["MONO_BROWSER_ENGINE"] = "webkit";
            info.EnvironmentVariables["PATH"] = Path.Combine(stubs, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH");
            StringBuilder output = new StringBuilder();
            using (Process process = new Process { StartInfo = info })
            {
                process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                if (!process.WaitForExit(240000))
                {
                    process.Kill();
                    output.AppendLine("timed out");
                }
                process.WaitForExit();
                Assert.True(process.HasExited && process.ExitCode == 0, output.ToString());
            }
            Directory.Delete(work, true);
        }

        /// <summary>
        /// Starts Program's Main on a UI thread of its own and gives its Form1 once Form1_Load has
        /// opened the first tab.
        /// </summary>
        public static Form1 Start()
        {
            ui = new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Form1 form = null;
            WaitUntil("the main window", () => (form = Application.OpenForms.OfType<Form1>().FirstOrDefault()) != null && form.IsHandleCreated);
            // The home page cannot be fetched here, so it ends as an error page.
            WaitUntil("the home page", () => On(form, () =>
            {
                HtmlDocument document = ((WebBrowser)Get<TabControl>(form, "tabControl1").SelectedTab.Controls[0]).Document;
                return document != null && document.Url.Host == "www.videotools.example" && !Get<System.ComponentModel.BackgroundWorker>(form, "bw").IsBusy;
            }));
            return form;
        }

        /// <summary>
        /// The thread that runs Program's Main.
        /// </summary>
        public static Thread ui;

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Calls a private method, such as an event handler that the designer wires to a control
        /// with no PerformClick.
        /// </summary>
        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        public static T On<T>(Control control, Func<T> function)
        {
            return (T)control.Invoke(function);
        }

        public static void On(Control control, Action action)
        {
            control.Invoke(action);
        }

        /// <summary>
        /// Mono may run an Invoke in the middle of the UI thread's own work, so a check that
        /// throws counts as not yet; once the condition holds, the UI is given a moment to settle.
        /// </summary>
        public static void WaitUntil(string what, Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Holds(condition))
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("waited in vain for " + what);
                Thread.Sleep(100);
            }
            Thread.Sleep(300);
        }

        private static bool Holds(Func<bool> condition)
        {
            try
            {
                return condition();
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Waits for a message box, gives its text and closes it.
        /// </summary>
        public static string DismissMessageBox()
        {
            Form box = null;
            WaitUntil("a message box", () => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null && box.IsHandleCreated);
            return On(box, () =>
            {
                string text = Get<string>(box, "msgbox_text");
                box.Close();
                return text;
            });
        }
    }

    /// <summary>
    /// An HTTP server on 127.0.0.1 that serves what the scenario puts in it, HEAD included;
    /// ".html" files as text/html.
    /// </summary>
    public class WebServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly System.Collections.Generic.Dictionary<string, byte[]> files = new System.Collections.Generic.Dictionary<string, byte[]>();
        public readonly string Root;
        /// <summary>
        /// Files under "slow/" go out 64 KiB each 100 ms; this is set once one has gone out whole.
        /// </summary>
        public volatile string SlowTransfer;

        public WebServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Root = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Root);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Put(string path, byte[] content)
        {
            lock (files)
                files[path] = content;
            return Root + path;
        }

        public string Page(string path, string html)
        {
            return Put(path, Encoding.ASCII.GetBytes(html));
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                byte[] content;
                lock (files)
                    files.TryGetValue(context.Request.Url.AbsolutePath.TrimStart('/'), out content);
                try
                {
                    if (content == null)
                        context.Response.StatusCode = 404;
                    else
                    {
                        if (context.Request.Url.AbsolutePath.EndsWith(".html"))
                            context.Response.ContentType = "text/html";
                        context.Response.ContentLength64 = content.Length;
                        bool slow = context.Request.Url.AbsolutePath.StartsWith("/slow/");
                        for (int sent = 0; context.Request.HttpMethod != "HEAD" && sent < content.Length; sent += 65536)
                        {
                            context.Response.OutputStream.Write(content, sent, Math.Min(65536, content.Length - sent));
                            if (slow)
                                Thread.Sleep(100);
                        }
                        if (slow && context.Request.HttpMethod != "HEAD")
                            SlowTransfer = "complete";
                    }
                    context.Response.Close();
                }
                catch (Exception)
                {
                    // The client went away, as DownloaderConverter's length request does.
                }
            }
        }
    }
}
