/*
 * Runs a Windows Forms tabbed web browser alongside a raw-socket capture of IP traffic on one
 * local address, and lists captured HTTP GET URLs that contain a filter string and report a size
 * of at least 1 MB. Form1_Load reads the filter strings from filter.txt, picks the host's first
 * matching IPv4 address and starts the capture thread. RunReceiver receives each packet into the
 * shared PacketBuffer and calls ExtractBuffer, which rebuilds the URL and passes it to
 * Match_Filters on the UI thread; a match goes to bw_DetectVideo, whose HEAD probe decides whether
 * a row is added to _ListView. Each tab holds one WebBrowser at Controls[0], and almost every
 * browser action reaches it through the selected tab. A second worker fetches a favicon and a
 * shortened title once a page completes, and the owner-drawn tab strip paints them with a close
 * icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;

namespace sniffing
{
    public partial class Form1 : Form
    {
        // Define delagate method in Windows forms to control UI thread for its own oporations and methods.
        public delegate string SetTextCallback();
        /// <summary>
        /// Has the same signature as Match_Filters, so that method can re-invoke itself on the UI
        /// thread when the capture thread calls it.
        /// </summary>
        public delegate void SetTextListBox1(string Video_Url_Unmached);

        // Create a dns cache to store dns records for later uses.
        NameValueCollection DNSCache = new NameValueCollection();

        //Create packet buffer to get raw data packet presiously define as 64 kb.
        private const int PacketBufferSize = 65536;
        /// <summary>
        /// One buffer reused by every receive. An IP packet cannot exceed 65,535 bytes, so any
        /// single packet fits in it.
        /// </summary>
        private byte[] PacketBuffer = new byte[PacketBufferSize];
        /// <summary>
        /// Raw IP socket that RunReceiver creates on the capture thread. It is replaced on each
        /// start and closed in RunReceiver's finally block.
        /// </summary>
        private Socket Socket;
        /// <summary>
        /// Capture thread running RunReceiver. Form1_Load starts the first one,
        /// btnStartGrabber_Click replaces it, and the stop and close handlers abort it.
        /// </summary>
        private Thread Sniffer;

        /// <summary>
        /// When true, ExtractBuffer turns both packet addresses into host names through DNSCache.
        /// btnStartGrabber_Click sets it true again on each press.
        /// </summary>
        bool Resolve_Names = true;
        /// <summary>
        /// ASCII text of the last TCP payload, written by ExtractBuffer on the capture thread.
        /// </summary>
        string Captured_Data = "";
        /// <summary>
        /// URL rebuilt from the last GET request line and its Host header.
        /// </summary>
        string Video_Url = "";
        
        /// <summary>
        /// Local address the capture socket binds to. Form1_Load sets it to the first matching host
        /// address, and btnStartGrabber_Click sets it to the combo text.
        /// </summary>
        string Ip_Address;
        /// <summary>
        /// Filter strings copied once in Form1_Load. A filter's index here is also its icon index
        /// in imageList1, and its text fills the File Type column.
        /// </summary>
        string[] Filters_Array;
        /// <summary>
        /// Size in whole megabytes found by the last probe. The completion handler resets it to 0
        /// after adding a row.
        /// </summary>
        int Video_Size;
        /// <summary>
        /// Index in Filters_Array of the filter that started the current probe.
        /// </summary>
        int Filter_No;

        /// <summary>
        /// Runs the favicon and title work after a page completes, one run at a time.
        /// </summary>
        BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Runs the HEAD size probe for a matched URL. While it is busy, further matches are
        /// skipped.
        /// </summary>
        BackgroundWorker bw_DetectVideo = new BackgroundWorker();
        /// <summary>
        /// Set in web_DocumentCompleted and read by bw_DoWork to find the favicon's host.
        /// </summary>
        string Current_Url = "";
        /// <summary>
        /// Page title, shortened or padded by bw_DoWork before it becomes the tab text.
        /// </summary>
        string Current_Url_Title = "";
        /// <summary>
        /// Favicons for the tabs. One image is appended per completed fetch; a tab's ImageIndex
        /// points into it, and tabControl1_DrawItem draws from it.
        /// </summary>
        ImageList img = new ImageList();

        //Restore Recent Closed Tab
        List<String> Restore_Tab_List = new List<string>();

        /// <summary>
        /// Matched_Video_Url, Filter_No and Video_Size pass data from Match_Filters to the probe
        /// worker and its completion handler.
        /// </summary>
        String Matched_Video_Url;

        /// <summary>
        /// Browser created by the latest Add_New_Tab call. web_StatusTextChanged reads its status
        /// text.
        /// </summary>
        WebBrowser web;
        /// <summary>
        /// Document of the selected tab, recorded in web_Navigated. The context menu hit-tests
        /// against it.
        /// </summary>
        HtmlDocument CurrentDocument = null;

        /// <summary>
        /// Last pointer position over a document, from CurrentDocument_MouseMove. CMenuMain_Opening
        /// looks up the element there.
        /// </summary>
        private System.Drawing.Point MousePoint;
        /// <summary>
        /// Element under the pointer when the context menu opened. The menu items read its href or
        /// src.
        /// </summary>
        private HtmlElement Ele;
        /// <summary>
        /// Image produced by bw_DoWork and added to img by bw_RunWorkerCompleted.
        /// </summary>
        System.Drawing.Image _favicon = null;
        /// <summary>
        /// Index of the last image added to img. It starts at -1 so that the first favicon gets
        /// index 0.
        /// </summary>
        int ImageList_ImageNo = -1;
        /// <summary>
        /// Tab count kept by this code. The close-right, close-left and close-all-others loops use
        /// it as their number of passes.
        /// </summary>
        int Tab_Count = 0;
        

        /// <summary>
        /// Wires both background workers to their handlers. Both workers are started from UI-thread
        /// handlers, so their completion handlers also run on the UI thread.
        /// </summary>
        public Form1()
        {
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw_DetectVideo.DoWork += new DoWorkEventHandler(bw_DetectVideo_DoWork);
            bw_DetectVideo.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_DetectVideo_RunWorkerCompleted);
            InitializeComponent();
            
        }

        //Initialize this form only load method.
        private void Form1_Load(object sender, EventArgs e)
        {
            // Focus is requested before any tab exists. Add_New_Tab then moves focus to
            // tabControl1.
            txtAddress.Focus();
            // The first tab must exist before the next lines, because the navigation below reaches
            // its browser through SelectedTab.Controls[0].
            Add_New_Tab();
            this.Text = "Media Grabber " + Application.ProductVersion + " Downloader Converter Plus";
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).
                    Navigate("http://www.videotools.example");

            // Details view shows the five columns. SmallImageList lets each row show the icon at
            // its filter's index.
            _ListView.View = View.Details;
            _ListView.SmallImageList = imageList1;

            // Each line of filter.txt beside the executable becomes one filter. Without the file
            // there are no filters, and Match_Filters never matches.
            string path = Application.StartupPath + "\\filter.txt";
            if (File.Exists(path))
            {
                // The finally block closes the reader even if reading a line throws.
                StreamReader sr = null;
                try
                {
                    sr = new StreamReader(path);
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        cmbFilters.Items.Add(line);
                    }
                }
                finally
                {
                    //Close the StreamReader.
                    if (sr != null)
                    {
                        sr.Close();
                    }
                }
            }
            // Filters are copied out of the combo box into an array. Match_Filters reads that
            // array on the UI thread for every captured URL.
            Filters_Array = new string[cmbFilters.Items.Count];
            for (int j = 0; j < cmbFilters.Items.Count; j++)
            {
                Filters_Array[j] = cmbFilters.Items[j].ToString();
            }
            //Get all IP addresses
            IPAddress[] adress = Dns.GetHostAddresses(Dns.GetHostName());

            // The list from GetHostAddresses can mix IPv4 and IPv6 entries, and the pattern below
            // picks out IPv4 ones.
            if (adress.Length > 0)
            {
                for (int i = 0; i < adress.Length; i++)
                {
                    string IP = adress[i].ToString();
                    string Pattern = @"^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$";
                    if (Regex.IsMatch(IP, Pattern))
                    {
                        // Only the first matching address is listed and captured on. The break
                        // ends the scan, so cmbIp holds a single entry at startup.
                        cmbIp.Items.Add(adress[i].ToString());
                        Ip_Address = IP;
                        Sniffer = new Thread(new ThreadStart(this.RunReceiver));
                        Sniffer.Start();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Stops the browser from opening a separate window. The NewWindow3 handler attached in
        /// Add_New_Tab opens the requested URL in a tab.
        /// </summary>
        private void web_NewWindow(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }
        void axBrowser_NewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
        {
           // Add_New_Tab selects the new tab, so the Navigate call after it reaches the new
           // browser.
           Add_New_Tab();
           ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate(bstrUrl);
        }
        //Clear the list of detected videos
        private void btnClear_Click(object sender, EventArgs e)
        {
            // The # column is computed from Items.Count, so row numbering starts again at 1 after
            // clearing.
            _ListView.Items.Clear();
        }

        //To make sinffer ready to run by selecting IP address from ip drop down list
        private void btnStartGrabber_Click(object sender, EventArgs e)
        {
            // Resolve_Names turns on the host-name lookups in ExtractBuffer.
            Resolve_Names = true;
            // With empty combo text, the capture thread already running is left as it is.
            if (cmbIp.Text == "")
            {
                MessageBox.Show("Please select IP!");
            }
            else
            {
           
                // The new thread reads Ip_Address when it binds, so it must be set before that
                // thread starts.
                Ip_Address = cmbIp.Text;
                // Each press starts a new capture thread with the address chosen here, replacing
                // the one running, which ends and closes its socket first.
                if (Sniffer != null)
                {
                    Sniffer.Abort();
                    Sniffer.Join();
                }
                Sniffer = new Thread(new ThreadStart(this.RunReceiver));
                Sniffer.Start();
            }
        }

        //starting sniffer method.
        private void RunReceiver()
        {
            // The receive loop below tests this button's Enabled state, so it is set before
            // capture begins.
            btnStopGrabber.Enabled = true;
            try
            {
                // A raw IP socket delivers whole IP packets, header included, which IPPacket then
                // parses.
                Socket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.IP);
                try
                {
                    // Port 0 is used because raw sockets have no ports. Text that is not an
                    // address makes IPAddress.Parse throw into the outer catch, which shows the
                    // exception.
                    Socket.Bind(new IPEndPoint(IPAddress.Parse(Ip_Address), 0));
                    // Keeps the IP header in each received buffer, so IPPacket can read the
                    // addresses and protocol from it.
                    Socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.HeaderIncluded, 1);
                    // ReceiveAll with an input value of 1 switches the socket to receive every IP
                    // packet on the bound interface, not only packets for this socket.
                    Socket.IOControl(IOControlCode.ReceiveAll, new byte[] { 1, 0, 0, 0 }, new byte[] { 0, 0, 0, 0 });

                    // Capture runs as long as the Stop button is enabled. The inner loop polls
                    // every 1 ms so that disabling it is noticed even when no traffic arrives.
                    // Mono disables the form, and so the button, while a modal dialog is open;
                    // Windows leaves both enabled.
                    while (btnStopGrabber.Enabled == true || !Enabled)
                    {
                        // CallReceive is empty. Completion is detected by polling Available and
                        // then calling EndReceive.
                        IAsyncResult ar = Socket.BeginReceive(PacketBuffer, 0, PacketBufferSize, SocketFlags.None, new AsyncCallback(this.CallReceive), this);
                        while (Socket.Available == 0)
                        {
                            Thread.Sleep(1);
                            if (btnStopGrabber.Enabled == false && Enabled)
                                break;
                        }

                        // EndReceive waits until the receive has finished, so PacketBuffer holds a
                        // complete packet before ExtractBuffer reads it.
                        Socket.EndReceive(ar);
                        // Parsing runs here before the next BeginReceive, so the next packet
                        // cannot overwrite the buffer mid-parse.
                        ExtractBuffer();
                    }
                }
                finally
                {
                    // This block also runs on Abort, because ThreadAbortException unwinds through
                    // finally blocks. That is why Join in btnStartGrabber_Click ensures the old
                    // socket is closed before a new one binds.
                    if (Socket != null)
                    {
                        Socket.Shutdown(SocketShutdown.Both);
                        Socket.Close();
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                // Any other failure, such as Bind or IOControl being refused, ends the capture and
                // shows the exception text from the capture thread.
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Returns cmbIp.Text. When called off the UI thread, it first runs itself through Invoke
        /// on the UI thread and then returns the combo text.
        /// </summary>
        public string selectiptext()
        {
            // toolStrip1 belongs to the form's thread, so its InvokeRequired answers for cmbIp as
            // well.
            if (this.toolStrip1.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(selectiptext);
                this.Invoke(d);
                return cmbIp.Text;
            }
            else
            {
                return cmbIp.Text;
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread when a receive completes. RunReceiver parses the packet
        /// itself once EndReceive returns and before the next receive fills the buffer; parsing
        /// here as well would race it.
        /// </summary>
        public virtual void CallReceive(IAsyncResult ar)
        {
        }
        //Parse the captured packet and pick out the requested URL
        protected void ExtractBuffer()
        {
            // PacketBuffer is one shared buffer that every receive writes into; RunReceiver calls
            // this between one receive and the next.
            IPPacket packet = new IPPacket(ref PacketBuffer);
            
            // The dotted text of each address is the DNSCache key, taken before any name is
            // appended.
            string sourceIP = packet.SourceAddress.ToString();
            string destIP = packet.DestinationAddress.ToString();

            if (Resolve_Names == true)
            {
                // A null lookup means the address has never been seen. An empty string means a
                // lookup was started or failed, so a failing host is not looked up again.
                string name = DNSCache[sourceIP];
                if (name == null)
                {
                    try
                    {
                        // to prevent subsequent lookups for the same host,
                        // we store a placeholder first and update it with the
                        // real answer when that arrives
                        DNSCache[sourceIP] = "";
                        // A blocking reverse lookup on the capture thread. No packets are read
                        // while it waits.
                        name = Dns.GetHostEntry(sourceIP).HostName;
                        DNSCache[sourceIP] = name;
                    }
                    catch
                    { }
                }
                // Appends the name unless it equals the address. With the empty placeholder, the
                // text becomes the address followed by a space.
                if (name != sourceIP)
                {
                    sourceIP = sourceIP + " " + name;
                }

                // The destination address goes through the same cache, placeholder and append
                // steps as the source.
                name = DNSCache[destIP];
                if (name == null)
                {
                    try
                    {
                        DNSCache[destIP] = "";
                        name = Dns.GetHostEntry(destIP).HostName;
                        DNSCache[destIP] = name;
                    }
                    catch
                    { }
                }
                if (name != destIP)
                {
                    destIP = destIP + " " + name;
                }
            }

            //start parsing TCP
            if (packet.TCP != null)
            {
                // ASCII decoding keeps the HTTP request line and headers readable. Any byte above
                // 127 becomes a question mark.
                Captured_Data = System.Text.Encoding.ASCII.GetString(packet.TCP.PacketData);
                // Only payloads containing both GET and Host: are parsed, for example "GET
                // /v/a.mp4 HTTP/1.1\r\nHost: h\r\n".
                if (Captured_Data.IndexOf("GET") >= 0 && Captured_Data.IndexOf("Host:") >= 0)
                {
                    try
                    {
                        // The path and query are the text after the first "GET /" up to " HTTP".
                        // For the request above, Url1 becomes "v/a.mp4".
                        string Url1 = Regex.Split(Captured_Data, "GET /")[1];
                        // The search starts at index 1, so a request for the bare root path gives
                        // -1. Remove then throws, and the empty catch drops the packet.
                        int len1 = Url1.IndexOf(" HTTP", 1);
                        Url1 = Url1.Remove(len1, Url1.Length - len1);

                        // The host is the text after "Host: " up to the carriage return, which is
                        // "h" for the request above.
                        string Url2 = Regex.Split(Captured_Data, "Host: ")[1];
                        int len2 = Url2.IndexOf("\r", 1);
                        Url2 = Url2.Remove(len2, Url2.Length - len2);
                        Video_Url = "http://" + Url2 + "/" + Url1;
                        // Called on the capture thread. Match_Filters moves itself to the UI
                        // thread before touching any form state.
                        Match_Filters(Video_Url);
                    }
                    catch { }

                }
            }
            //start parsing ICMP
            else if (packet.ICMP != null)
            {
                string text = Encoding.ASCII.GetString(packet.ICMP.PacketData);
            }
        }

        /// <summary>
        /// Tests the URL against every filter as a case-sensitive substring and starts a size probe
        /// for a match.
        /// </summary>
        private void Match_Filters(string Video_Url_Unmached)
        {
            try
            {
                // Invoke blocks the capture thread until the UI thread has finished the match, so
                // no packet is read meanwhile.
                if (this._ListView.InvokeRequired)
                {
                    SetTextListBox1 d = new SetTextListBox1(Match_Filters);
                    this.Invoke(d, new object[] { Video_Url_Unmached });
                }
                else
                {
                    // Every filter is tried. If two filters match, the first one starts the probe
                    // and the second is skipped because the worker is then busy.
                    for (int i = 0; i < Filters_Array.Length; i++)
                    {
                        if (Video_Url_Unmached.IndexOf(Filters_Array[i]) >= 0)
                        {
                            try
                            {
                                // A probe still running reads these fields, so they stay its own.
                                if (bw_DetectVideo.IsBusy)
                                    continue;
                                // These fields are the probe's input and the completion handler's
                                // row data. They are written only while no probe runs.
                                Matched_Video_Url = Video_Url_Unmached;
                                Filter_No = i;
                                bw_DetectVideo.RunWorkerAsync();
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Sends a HEAD request so that only headers come back, and takes Content-Length as the
        /// size. A failed request leaves Video_Size at 0, so nothing is listed.
        /// </summary>
        private void bw_DetectVideo_DoWork(object sender, DoWorkEventArgs e)
        {
            try {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Matched_Video_Url);
                // Connects directly, without the system proxy settings.
                req.Proxy = null;
                req.Method = "HEAD";
                HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
                // ContentLength is -1 when the server sends none. The division below turns -1 into
                // 0, so such a URL is not listed.
                Video_Size = Convert.ToInt32(resp.ContentLength);
                resp.Close();
                // Integer division gives whole megabytes. For example, 1,500,000 bytes becomes
                // 1464 and then 1, while anything under 1,048,576 bytes becomes 0.
                Video_Size = Video_Size / 1024 / 1024;
            }
            catch { }
        }
        /// <summary>
        /// Runs on the UI thread after each probe, whether or not the request succeeded.
        /// </summary>
        private void bw_DetectVideo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Video_Size is a whole number, so this test passes only for sizes of 1 MB or more.
            if (Video_Size > 0.5)
            {
                // The row number is the current count plus one, so the fourth row added shows 4.
                int c = _ListView.Items.Count + 1;
                ListViewItem listViewItem1 = null;

                // Columns in order: blank icon cell, number, matching filter text, size and URL.
                // Other handlers read the URL from sub-item 4 and the filter text from sub-item 2.
                string[] s2 = new string[] {  "",
                                              c.ToString(),
                                              Filters_Array[Filter_No],
                                              Video_Size.ToString() + " MB",
                                              Matched_Video_Url };
                listViewItem1 = new ListViewItem(s2);

                // The icon is the image at the filter's own index in imageList1, so a filter's
                // line position in filter.txt picks its icon.
                listViewItem1.ImageIndex = Filter_No;
                _ListView.Items.Add(listViewItem1);
                // Resetting to 0 means the next probe starts from 0, whether or not its request
                // succeeds.
                Video_Size = 0;

            }
        }
        // When this form close end abort sniffer thread
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the capture thread. The abort unwinds through RunReceiver's finally block,
            // which closes the socket.
            Sniffer.Abort();
        }
        // When sniffer stop state, this is for stopping
        private void StopButton_Click_1(object sender, EventArgs e)
        {
            // Stops capture by aborting the thread. Its finally block closes the socket, and Start
            // can then begin a new thread.
            Sniffer.Abort();
        }
        #region WebPart
        /// <summary>
        /// Each tab holds its browser as its only control, so Controls[0] of the selected tab is
        /// the browser these toolbar buttons act on.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate(txtAddress.Text);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Refresh();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Stop();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).GoBack();
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).GoForward();
        }

        #endregion

        private void txtAddress_KeyUp(object sender, KeyEventArgs e)
        {
            // Suppress the 'ding' sound when the enter key is pressed.
            if (e.KeyCode == Keys.Return)
                e.SuppressKeyPress = true;
        }

        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Go to the address If the user pressed Enter.
            if (e.KeyChar == (char)Keys.Return)
            {    
                ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate(txtAddress.Text);
                // Marking Enter as handled keeps it from the combo box's own key handling after
                // the navigation.
                e.Handled = true;
            }
        }
        // Stop web page by esc key
        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Stop();
                e.Handled = true;
            }
        }

        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            // Suppress the 'ding' sound when the esc key is pressed in web page.
            if (e.KeyCode == Keys.Escape)
                e.SuppressKeyPress = true;
        }
        // Open video link in the current tab by using double click on url
        private void _ListView_DoubleClick(object sender, EventArgs e)
        {
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate(_ListView.SelectedItems[0].SubItems[4].Text);
        }

        // Copy video link after single click after detection , so can be pasted to other App.
        private void _ListView_Click(object sender, EventArgs e)
        {
            // Only a single selected row is copied. That selection also enables Download and
            // Convert, which stays enabled from then on.
            if (_ListView.SelectedItems.Count == 1)
            {
                btnDownloadConvert.Enabled = true;
                // Sub-item 4 is the URL column filled by bw_DetectVideo_RunWorkerCompleted.
                Clipboard.SetText(_ListView.SelectedItems[0].SubItems[4].Text);
                lblStatus.Text = "Download link copied...";
            }
        }

        private void btnAddTab_Click(object sender, EventArgs e)
        {
            Add_New_Tab();
        }

        private void btnRemoveTab_Click(object sender, EventArgs e)
        {
            Close_Tab();
        }

        //Open new tab method with some default values bacause every method need used of these default values
        private void Add_New_Tab()
        {
            // A new tab starts as "Dashboard" with ImageIndex -1, which tabControl1_DrawItem
            // treats as having no favicon yet.
            TabPage tp = new TabPage();
            tp.Text = "Dashboard";
            tp.ImageIndex = -1;
            tp.Width = 100;
            // Clicks on the page go to the same close-icon test as clicks on the tab strip, with
            // coordinates relative to the page.
            tp.MouseClick += new MouseEventHandler(tabControl1_MouseClick);

            // From here on, web refers to this newest browser.
            web = new System.Windows.Forms.WebBrowser { Dock = DockStyle.Fill };
            web.NewWindow += new System.ComponentModel.CancelEventHandler(web_NewWindow);
            web.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(web_ProgressChanged);
            web.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(web_Navigating);
            web.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(web_DocumentCompleted);
            web.Navigated += new WebBrowserNavigatedEventHandler(web_Navigated);
            web.StatusTextChanged += new EventHandler(web_StatusTextChanged);
            // The browser's own context menu is turned off and CMenuMain is shown instead.
            // CMenuMain_Opening decides which of its items appear.
            web.ContextMenuStrip = CMenuMain;
            web.IsWebBrowserContextMenuEnabled = false;
            
            // NewWindow3 comes from the underlying ActiveX control and carries the target URL. If
            // the cast or the attach fails, the tab works without it.
            try
            {
                ((SHDocVw.WebBrowser)web.ActiveXInstance).NewWindow3 += new SHDocVw.DWebBrowserEvents2_NewWindow3EventHandler(axBrowser_NewWindow3);
            }
            catch { }
            try
            {
                // Exposes a Scriptable instance to page script as window.external. A failure here
                // is ignored.
                web.ObjectForScripting = new Scriptable();
            }
            catch { }
            // The browser must be the tab's first control, because every handler reads it as
            // Controls[0].
            tp.Controls.Add(web);
            tabControl1.TabPages.Add(tp);

            tabControl1.Focus();
            // Selecting the last tab makes the new tab current. Callers rely on this before they
            // navigate it.
            tabControl1.SelectTab(tabControl1.TabCount - 1);
            
            // Every add and close adjusts Tab_Count, and the bulk-close loops use it as their bound.
            Tab_Count++;
        }
        #region WebEvents
        /// <summary>
        /// Shows page-load progress. A value outside the bar's range, or a failed conversion,
        /// throws, and the catch then resets and hides the bar.
        /// </summary>
        private void web_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            try
            {
                lblProgressBar.Visible = true;
                // Maximum is set before Value, so Value is checked against the new range.
                lblProgressBar.Maximum = Convert.ToInt32(e.MaximumProgress);
                lblProgressBar.Value = Convert.ToInt32(e.CurrentProgress);
            }
            catch 
            {
                lblProgressBar.Value = 0;
                lblProgressBar.Visible = false;
            }
        }

        private void web_StatusTextChanged(object sender, EventArgs e)
        {
            // Takes the text from web, the browser most recently created by Add_New_Tab.
            lblStatus.Text = web.StatusText;
        }

        private void web_Navigating(object Sender, WebBrowserNavigatingEventArgs e)
        {
            // CurrentDocument is set in web_Navigated, so at this point it is still the document
            // from before this navigation, and none before the first. A browser's first
            // navigation has no document either.
            if (CurrentDocument != null)
                CurrentDocument.MouseMove += new HtmlElementEventHandler(CurrentDocument_MouseMove);
            // Puts the URL of the document being left into the address box. web_DocumentCompleted
            // replaces it with the new page's URL.
            if (((WebBrowser)tabControl1.SelectedTab.Controls[0]).Document != null)
                txtAddress.Text = ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Document.Url.ToString();
        }

        private void web_DocumentCompleted(object Sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The address, URL and title all come from the selected tab's browser, and they are
            // the inputs bw_DoWork reads.
            txtAddress.Text = ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Document.Url.ToString();
            Current_Url = ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Document.Url.ToString();
            Current_Url_Title = ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Document.Title.ToString();
           
            // Only one favicon fetch runs at a time; a page that completes while bw is still busy,
            // such as a frame of the same page, leaves the tab as it is.
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
        }

        /// <summary>
        /// Runs off the UI thread: it shortens the title and fetches the favicon into _favicon.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Titles over 40 characters are cut to 40 plus "...", so 50 characters become 43.
            // Shorter titles get three trailing spaces.
            if (Current_Url_Title.Length > 40)
            {
                Current_Url_Title = Current_Url_Title.Substring(0, 40) + "...";
            }
            else
                Current_Url_Title = Current_Url_Title+"   ";

            // favicon falls back to images/unknown.png beside the executable when the fetch fails.
            _favicon = favicon(Current_Url, Application.StartupPath + "/images/unknown.png");
           
        }
        /// <summary>
        /// Runs on the UI thread and labels whichever tab is selected when it runs.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Each completion appends one image, so img grows by one per page load, and the new
            // image's index is ImageList_ImageNo + 1.
            img.Images.Add(_favicon);
            tabControl1.ImageList = img;
            // With ImageList_ImageNo at -1, the first favicon gets index 0, and the counter then
            // becomes 0.
            tabControl1.SelectedTab.ImageIndex = ImageList_ImageNo + 1;

            ImageList_ImageNo++;

            tabControl1.SelectedTab.Text = Current_Url_Title;
            // Owner-drawn tabs are repainted so that tabControl1_DrawItem shows the new title and
            // icon.
            tabControl1.Invalidate();           
        }

        /// <summary>
        /// Builds the favicon address from the page's host. Any failure, including a response that
        /// GDI+ cannot decode, returns the fallback file instead.
        /// </summary>
        public static System.Drawing.Image favicon(string u, string file)
        {
            Uri uri = new Uri(u);
            // Always uses the path /favicon.ico on the page's host, over http on the default port,
            // whatever the page's own scheme or port.
            string Url_ = "http://" + uri.Host + "/favicon.ico";

            try
            {
                WebRequest webRequest = WebRequest.Create(Url_);
                webRequest.Proxy = null;
                WebResponse webResponse = webRequest.GetResponse();
                Stream stream = webResponse.GetResponseStream();
                // Image.FromStream decodes the icon straight from the response stream.
                return System.Drawing.Image.FromStream(stream);
            }
            catch
            {
                return System.Drawing.Image.FromFile(file);
            }

        }
        #endregion
        #region SupportSharetoolstrip
        private void aboutSoftwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            about f = new about();
            // ShowDialog keeps the dialog modal until it is closed.
            f.ShowDialog();
        }

        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate("https://support.videotools.example/");
        }

        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate("https://www.videotools.example/");
        }

        private void draroDorUnityGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate("https://community.videotools.example/");
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            Sniffer.Abort();
        }

        /// <summary>
        /// Ends this thread's message loop and asks every open form of the application to close.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.ExitThread();
            Application.Exit();
        }

        /// <summary>
        /// Shows the spacer panels around the address bar, swaps the full-screen button for the
        /// exit buttons, then fills the primary screen borderless and on top.
        /// </summary>
        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            panel_space_upper.Visible = true;
            panel_space_left.Visible = true;
            panel_space_right.Visible = true;
            
            btnExit.Visible = true;
            btnExitFS.Visible = true;
            btnFullScreen.Visible = false;
            
            // Bounds are set to the whole primary screen before the window is maximized and its
            // border removed.
            this.Bounds = Screen.PrimaryScreen.Bounds;
            WindowState = FormWindowState.Maximized;
            FormBorderStyle = FormBorderStyle.None;
            TopMost = true;
        }

        /// <summary>
        /// Reverses btnFullScreen_Click, but the window stays maximized with a sizable border.
        /// </summary>
        private void btnExitFS_Click(object sender, EventArgs e)
        {
            panel_space_upper.Visible = false;
            panel_space_left.Visible = false;
            panel_space_right.Visible = false;

            btnExit.Visible = false;
            btnExitFS.Visible = false;
            btnFullScreen.Visible = true;
            
            WindowState = FormWindowState.Maximized;
            FormBorderStyle = FormBorderStyle.Sizable;
            TopMost = false;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Mono's ExitThread disposes the form without its closing events, which Windows'
            // Exit raises; Close raises them first, so FormClosed stops the capture.
            Close();
            // Exit runs after ExitThread, so the remaining forms are asked to close as well.
            Application.ExitThread();
            Application.Exit();
        }

        #endregion
        #region Search
        /// <summary>
        /// The search text is escaped with EscapeDataString, so spaces and ampersands become
        /// percent codes; for example, "a b" becomes "a%20b".
        /// </summary>
        private void btnYoutube_ButtonClick(object sender, EventArgs e)
        {
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate("http://www.youtube.com/results?search_query=" + Uri.EscapeDataString(txtSearch.Text) + "&aq=f");
        }

        /// <summary>
        /// Uses the same escaping as the YouTube search, placed in the q parameter.
        /// </summary>
        private void btnGoogle_Click_1(object sender, EventArgs e)
        {
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate("http://www.google.com/search?q=" + Uri.EscapeDataString(txtSearch.Text));
        }

        /// <summary>
        /// Enter in the search box runs the same YouTube search as the split button.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Go to the address If the user pressed Enter.
            if (e.KeyChar == (char)Keys.Return)
            {
                ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate("http://www.youtube.com/results?search_query=" + Uri.EscapeDataString(txtSearch.Text) + "&aq=f");
                e.Handled = true;
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S runs the YouTube search and Ctrl+D the Google search, matching the shortcut
            // hints in the button labels.
            if (e.KeyCode == Keys.S && e.Modifiers == Keys.Control)
            {
                ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate("http://www.youtube.com/results?search_query=" + Uri.EscapeDataString(txtSearch.Text) + "&aq=f");
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.D && e.Modifiers == Keys.Control)
            {
                ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate("http://www.google.com/search?q=" + Uri.EscapeDataString(txtSearch.Text));
                e.SuppressKeyPress = true;
            }
        }

        private void txtAddress_KeyDown(object sender, KeyEventArgs e)
        {
            // Complete the address with ".com" when Ctrl+Enter is pressed.
            if (e.KeyCode == Keys.Return && e.Modifiers == Keys.Control)
            {
                if (!txtAddress.Text.StartsWith("http://"))
                {
                    ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate("http://" + txtAddress.Text + ".com");
                    e.SuppressKeyPress = true;
                }
                // The two tests are exclusive, because the first branch does not change
                // txtAddress.Text, so exactly one navigation happens.
                if (txtAddress.Text.StartsWith("http://"))
                {
                    ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate( txtAddress.Text + ".com");
                    e.SuppressKeyPress = true;
                }
            }
            // The same Ctrl+S and Ctrl+D searches as in the search box, but using the address text
            // as the query.
            if (e.KeyCode == Keys.S && e.Modifiers == Keys.Control)
            {
                ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate("http://www.youtube.com/results?search_query=" + Uri.EscapeDataString(txtAddress.Text) + "&aq=f");
                e.SuppressKeyPress = true;
                
            }
            if (e.KeyCode == Keys.D && e.Modifiers == Keys.Control)
            {
                ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate("http://www.google.com/search?q=" + Uri.EscapeDataString(txtAddress.Text));
                e.SuppressKeyPress = true;
            }
        }

        private void btnShortcuts_Click(object sender, EventArgs e)
        {
            Shortcuts sh = new Shortcuts();
            // ShowDialog keeps the shortcuts window modal until it is closed.
            sh.ShowDialog();
        }
        #endregion
        #region Tabs
        private void tabControl1_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+T opens a tab and Ctrl+X closes the selected one while the tab strip has focus.
            if (e.KeyCode == Keys.T && e.Modifiers == Keys.Control)
            {
                Add_New_Tab();
            }
            if (e.KeyCode == Keys.X && e.Modifiers == Keys.Control)
            {
                Close_Tab();
            }
        }

        #endregion
        /// <summary>
        /// Collapsing Panel2 gives the browser the full height, and the show button takes the hide
        /// button's place.
        /// </summary>
        private void btnHide_Click(object sender, EventArgs e)
        {
            btnShow.Visible = true;
            btnHide.Visible = false;
            _ListView.Visible = false;
            splitContainer1.Panel2Collapsed = true;
        }

        /// <summary>
        /// Restores the list panel and swaps the buttons back.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            btnShow.Visible = false;
            btnHide.Visible = true;
            _ListView.Visible = true;
            splitContainer1.Panel2Collapsed = false;
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close_Tab();
        }

        private void addNewTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Add_New_Tab();
        }

        private void closeTabsOnRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses Tab_Count as the number of passes, and each pass with j above the current index
            // removes the last tab. With 5 tabs and index 2 selected, passes 3 and 4 remove tabs 4
            // and 3.
            int CurrentIndex = tabControl1.SelectedIndex;

            for (int j = 0, count = Tab_Count; j < count; j++)
            {
                if (j > CurrentIndex)
                {
                    // The last tab is selected first so that SelectedTab is the tab whose URL is
                    // saved.
                    tabControl1.SelectTab(tabControl1.TabCount - 1);
                    // The URL goes to the end of the restore list, so the most recently closed tab
                    // is last.
                    Restore_Tab_List.Add(((WebBrowser)tabControl1.SelectedTab.Controls[0]).Document.Url.ToString());
                    // The browser is disposed before its page is removed, so each closed tab
                    // releases its browser control.
                    tabControl1.TabPages[tabControl1.SelectedIndex].Controls[0].Dispose();
                    tabControl1.TabPages.RemoveAt(tabControl1.SelectedIndex);
                    tabControl1.SelectTab(tabControl1.TabPages.Count - 1);
                    // Keeps Tab_Count equal to the number of tabs after each removal.
                    Tab_Count--;
                }
            }
        }

        private void closeTabsOnLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With 5 tabs and index 2 selected, passes 0 and 1 each remove tab 0, leaving the
            // formerly selected tab first.
            int CurrentIndex = tabControl1.SelectedIndex;

            for (int j = 0, count = Tab_Count; j < count; j++)
            {
                if (j < CurrentIndex)
                {
                    // Each pass removes the first tab. The number of passes equals the current
                    // index, which removes exactly the tabs to its left.
                    tabControl1.SelectTab(0);
                    // Saves the first tab's URL before removal, as the other close paths do.
                    Restore_Tab_List.Add(((WebBrowser)tabControl1.SelectedTab.Controls[0]).Document.Url.ToString());
                    tabControl1.TabPages[tabControl1.SelectedIndex].Controls[0].Dispose();
                    tabControl1.TabPages.RemoveAt(tabControl1.SelectedIndex);
                    tabControl1.SelectTab(0);
                    // Mono leaves hidden the page that takes the removed one's place.
                    tabControl1.SelectedTab.Show();
                    Tab_Count--;
                }
            }
            
        }

        private void duplicateTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Url_Get;
            
            // A document with no URL is duplicated as a blank page.
            if (((WebBrowser)tabControl1.SelectedTab.Controls[0]).Document.Url != null)
            {
                Url_Get = ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Document.Url.ToString();
            }
            else
            {
                Url_Get = "About:Blank";
            }
            // Add_New_Tab selects the new tab, so the Navigate call below loads the copy there.
            Add_New_Tab();
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate(Url_Get);
        }

        private void tabControl1_Deselected(object sender, TabControlEventArgs e)
        {
            // Deselected and Selected fire in that order on a tab change, so the item is disabled
            // only between the two.
            duplicateTabToolStripMenuItem.Enabled = false;
        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            duplicateTabToolStripMenuItem.Enabled = true;
        }

        private void CurrentDocument_MouseMove(object sender, HtmlElementEventArgs e)
        {
            // Keeps the pointer position current for CMenuMain_Opening.
            MousePoint = e.MousePosition;
        }

        private void web_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Records the selected tab's document as the one the context menu tests.
            // web_Navigating attaches pointer tracking to it at the next navigation.
            CurrentDocument = ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Document;
        }
        
        /// <summary>
        /// Looks up the element at the last recorded pointer position. Link items are shown only
        /// for an A element and the Image submenu only for an IMG element; Copy Link stays visible
        /// for every element.
        /// </summary>
        private void CMenuMain_Opening(object sender, CancelEventArgs e)
        {
            Ele = CurrentDocument.GetElementFromPoint(MousePoint);
            
            // TagName is compared in upper case, as the browser reports HTML tag names.
            if (Ele.TagName == "A")
            {
                openLinkToolStripMenuItem.Visible = true;
                openLinkInNewTabToolStripMenuItem.Visible = true;
            }
            else
            {
                openLinkToolStripMenuItem.Visible = false;
                openLinkInNewTabToolStripMenuItem.Visible = false;
            }
            if (Ele.TagName == "IMG")
            {
                imageToolStripMenuItem.Visible = true;
            }
            else
            {
                imageToolStripMenuItem.Visible = false;
            }
        }

        private void openLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate(Ele.GetAttribute("href"));
        }

        private void openLinkInNewTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Add_New_Tab();
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate(Ele.GetAttribute("href"));
        }

        private void copyLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the href of the element found when the menu opened.
            Clipboard.SetText(Ele.GetAttribute("href"));
        }

        private void copyImageLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the src of the image element under the pointer.
            Clipboard.SetText(Ele.GetAttribute("src"));
        }

        private void viewImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate(Ele.GetAttribute("src"));
        }

        /// <summary>
        /// Repaints every tab on each call, not only e.Index. Unselected tabs get a
        /// white-to-control gradient with a grey title, and the selected tab a green gradient with
        /// a white title; each gets a close icon at the right and its favicon at the left.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            RectangleF tabTextArea = RectangleF.Empty;
            for (int i = 0; i < tabControl1.TabCount; i++)
            {
                if (i != tabControl1.SelectedIndex)
                {
                    // The tab's own rectangle bounds the gradient, the icons and the title.
                    tabTextArea = this.tabControl1.GetTabRect(i);
                    LinearGradientBrush br = new LinearGradientBrush(tabTextArea, Color.White, SystemColors.Control, LinearGradientMode.Vertical);
                    e.Graphics.FillRectangle(br, tabTextArea);
                    br.Dispose();
                    // The close icon is loaded from the images folder on every paint. It is drawn
                    // 16 pixels in from the tab's right edge at y 3, 13 by 13, which is the box
                    // tabControl1_MouseClick tests.
                    using (Bitmap imgTmp = new Bitmap(Application.StartupPath + "/images/exit_inactive.png"))
                    {
                        e.Graphics.DrawImage(imgTmp, tabTextArea.X + tabTextArea.Width - 16, 3, 13, 13);
                    }
                    string tabHeader = tabControl1.TabPages[i].Text;
                    {
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Near;
                        using (SolidBrush br1 = new SolidBrush(Color.Gray))
                        {
                            Font font = new Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular);
                            // The title starts 20 pixels in, leaving room for the 16-pixel favicon
                            // drawn at x + 3.
                            RectangleF tabTextArea1 = new RectangleF(tabTextArea.X+20,tabTextArea.Y+3,tabTextArea.Width,tabTextArea.Height);
                            e.Graphics.DrawString(tabHeader, font, br1, tabTextArea1, sf);
                            font.Dispose();
                        }
                        sf.Dispose();
                        tabTextArea = this.tabControl1.GetTabRect(i);
                        {
                            RectangleF imageFrame = new RectangleF(tabTextArea.X + 3, tabTextArea.Y + 4, 16, 16);
                            // ImageIndex -1 means no favicon has been fetched for the tab yet, as
                            // Add_New_Tab sets it.
                            if (tabControl1.TabPages[i].ImageIndex != -1)
                            {
                                // Draws a Bitmap copy of the favicon, which the using block
                                // disposes after drawing.
                                using (Bitmap imgTmp = new Bitmap(img.Images[tabControl1.TabPages[i].ImageIndex]))
                                {
                                    e.Graphics.DrawImage(imgTmp, imageFrame);
                                }
                            }
                        }
                    }
                }
                else
                {
                    
                    tabTextArea = this.tabControl1.GetTabRect(i);
                    // The selected tab uses a green gradient so that it stands out from the white
                    // ones.
                    LinearGradientBrush br = new LinearGradientBrush(tabTextArea, Color.Green, SystemColors.Control, LinearGradientMode.Vertical);
                    e.Graphics.FillRectangle(br, tabTextArea);
                    using (Bitmap imgTmp = new Bitmap(Application.StartupPath + "/images/exit.png"))
                    {
                        e.Graphics.DrawImage(imgTmp, tabTextArea.X + tabTextArea.Width - 16, 3, 13, 13);
                    }
                   br.Dispose();
                    string tabHeader = tabControl1.TabPages[i].Text;
                    {
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Near;
                        using (SolidBrush br1 = new SolidBrush(Color.White))
                        {
                            Font font = new Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular);
                            RectangleF tabTextArea1 = new RectangleF(tabTextArea.X+20,tabTextArea.Y+3,tabTextArea.Width,tabTextArea.Height);
                            e.Graphics.DrawString(tabHeader, font, br1, tabTextArea1, sf);
                            font.Dispose();
                        }
                        sf.Dispose();
                        tabTextArea = this.tabControl1.GetTabRect(i);
                        {
                            RectangleF imageFrame = new RectangleF(tabTextArea.X + 3, tabTextArea.Y + 4, 16, 16);
                            if (tabControl1.TabPages[i].ImageIndex != -1)
                            {
                                using (Bitmap imgTmp = new Bitmap(img.Images[tabControl1.TabPages[i].ImageIndex]))
                                {
                                    e.Graphics.DrawImage(imgTmp, imageFrame);
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Works only while more than one tab exists. It tests whether the click falls inside the
        /// selected tab's close-icon box, the same box tabControl1_DrawItem paints.
        /// </summary>
        private void tabControl1_MouseClick(object sender, MouseEventArgs e)
        {
            if (tabControl1.TabPages.Count > 1)
            {
                RectangleF tabTextArea = this.tabControl1.GetTabRect(tabControl1.SelectedIndex);
                // A tab rectangle at x 100 and width 120 gives a box from x 204 to 217 and y 3 to
                // 16.
                tabTextArea = new RectangleF(tabTextArea.X + tabTextArea.Width - 16, 3, 13, 13);
                Point p = new Point(e.X, e.Y);
                if (tabTextArea.Contains(p))
                {
                    Close_Tab();
                }
            }
        }

        /// <summary>
        /// Closes the selected tab unless it is the only one: it saves the tab's URL for restore,
        /// disposes its browser, removes the page and selects the new last tab.
        /// </summary>
        void Close_Tab()
        {
            // Count - 1 > 0 means at least two tabs, so the last tab is never closed.
            if (tabControl1.TabPages.Count-1 > 0) 
            {
                Restore_Tab_List.Add(((WebBrowser)tabControl1.SelectedTab.Controls[0]).Document.Url.ToString());
                tabControl1.TabPages[tabControl1.SelectedIndex].Controls[0].Dispose();
                tabControl1.TabPages.RemoveAt(tabControl1.SelectedIndex);
                // Selection moves to the last tab, not to a neighbour of the closed one.
                tabControl1.SelectTab(tabControl1.TabPages.Count - 1);
                // Mono leaves hidden the page that takes the removed one's place.
                tabControl1.SelectedTab.Show();
                Tab_Count--;
            }
        }

        /// <summary>
        /// Reopens the most recently closed URL in a new tab and removes it from the list, so
        /// repeated use restores tabs last-in, first-out.
        /// </summary>
        private void restoreRecentClosedTabToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int count = Restore_Tab_List.Count;
            if (count > 0) 
            {
                String url;
                // If the selected tab's document has no URL, the new tab opens a blank page.
                // RemoveAt below runs in both cases.
                if (((WebBrowser)tabControl1.SelectedTab.Controls[0]).Document.Url != null)
                {
                    url = Restore_Tab_List[count - 1];
                }
                else
                {
                    url = "About:Blank";
                }
                Add_New_Tab();
                ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Navigate(url);
                Restore_Tab_List.RemoveAt(count - 1);
            }
        }

        /// <summary>
        /// Runs the close-right pass and then the close-left pass, leaving only the selected tab.
        /// </summary>
        private void closeAllOtherTabsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int CurrentIndex = tabControl1.SelectedIndex;
            int count = Tab_Count;
            for (int j = 0; j < count; j++)
            {
                if (j > CurrentIndex)
                {
                    tabControl1.SelectTab(tabControl1.TabCount - 1);
                    Restore_Tab_List.Add(((WebBrowser)tabControl1.SelectedTab.Controls[0]).Document.Url.ToString());
                    tabControl1.TabPages[tabControl1.SelectedIndex].Controls[0].Dispose();
                    tabControl1.TabPages.RemoveAt(tabControl1.SelectedIndex);
                    tabControl1.SelectTab(tabControl1.TabPages.Count - 1);
                    Tab_Count--;
                }
            }
            // Read again because the first pass leaves the original tab as the last one, selected.
            // The left pass then removes every tab before it.
            CurrentIndex = tabControl1.SelectedIndex;
            count = Tab_Count;
            for (int j = 0; j < count; j++)
            {
                if (j < CurrentIndex)
                {
                    tabControl1.SelectTab(0);
                    Restore_Tab_List.Add(((WebBrowser)tabControl1.SelectedTab.Controls[0]).Document.Url.ToString());
                    tabControl1.TabPages[tabControl1.SelectedIndex].Controls[0].Dispose();
                    tabControl1.TabPages.RemoveAt(tabControl1.SelectedIndex);
                    tabControl1.SelectTab(0);
                    // Mono leaves hidden the page that takes the removed one's place.
                    tabControl1.SelectedTab.Show();
                    Tab_Count--;
                }
            }
        }

        /// <summary>
        /// Copies the newly selected browser's URL into the address box and selects all of it, so
        /// that typing replaces it.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A tab without any control has no browser, and it is skipped.
            if (tabControl1.SelectedTab.Controls.Count > 0)
            {
                txtAddress.Text = ((WebBrowser)tabControl1.SelectedTab.Controls[0]).Document.Url.ToString();
                txtAddress.Focus();
                txtAddress.SelectAll();
            }

        }

        private void tabControl1_ControlAdded(object sender, ControlEventArgs e)
        {
          
        }

        /// <summary>
        /// Chooses an output extension from the row's filter text in column 2, checks itag values
        /// in the URL for one filter, and opens a BeginDownload form on the URL with that format.
        /// </summary>
        private void btnDownloadConvert_Click(object sender, EventArgs e)
        {
            if (_ListView.SelectedItems.Count == 1)
            {
                string Url = _ListView.SelectedItems[0].SubItems[4].Text;
                string OutFormat = _ListView.SelectedItems[0].SubItems[2].Text;
                // The itag tests run in sequence, so when several match, the last assignment
                // decides.
                if (OutFormat == "c.youtube.com/videoplayback")
                {
                    if (Url.Contains("itag=35"))
                    {
                        OutFormat = "flv";
                    }
                    if (Url.Contains("itag=34"))
                    {
                        OutFormat = "flv";
                    }
                    if (Url.Contains("itag=5"))
                    {
                            OutFormat = "flv";
                    }
                    if (Url.Contains("itag=37"))
                    {
                        OutFormat = "m4p";
                    }
                    if (Url.Contains("itag=22"))
                    {
                        OutFormat = "m4p";
                    }
                    if (Url.Contains("itag=18"))
                    {
                        OutFormat = "m4p";
                    }
                }
                if (OutFormat == "megavideo.com/files/")
                {
                    OutFormat = "flv";
                }
                // A plain mp4 filter is passed on as m4p.
                if (OutFormat == "mp4")
                {
                    OutFormat = "m4p";
                }
                // Show opens the BeginDownload form without blocking, so several can be open at
                // once.
                BeginDownload bd = new BeginDownload(Url,OutFormat);
                bd.Show();
            }
            else
            {
                // Reached when no row is selected, or more than one.
                MessageBox.Show("Please select a download link to download...");
            }

        }       
    }
}
