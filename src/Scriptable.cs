using System.Runtime.InteropServices;

namespace sniffing
{
    /// <summary>
    /// The object that pages see as window.external. The browser accepts only a class that is
    /// visible to COM.
    /// </summary>
    [ComVisible(true)]
    public class Scriptable
    {
    }
}
