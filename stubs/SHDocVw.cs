// Stand-in for Internet Explorer's COM interop types (Interop.SHDocVw), which exist only on
// Windows: the one interface and delegate that Form1 names, nothing more.
namespace SHDocVw
{
    public delegate void DWebBrowserEvents2_NewWindow3EventHandler(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl);

    public interface WebBrowser
    {
        event DWebBrowserEvents2_NewWindow3EventHandler NewWindow3;
    }
}
