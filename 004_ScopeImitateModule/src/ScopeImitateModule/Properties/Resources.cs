using System.Drawing;

namespace ScopeImitateModule.Properties
{
    /// <summary>
    /// The connection status pictures (300x72), embedded beside this file; blank placeholders, as no art exists.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap notconnect
        {
            get { return new Bitmap(typeof(Resources), "notconnect.png"); }
        }

        internal static Bitmap connected
        {
            get { return new Bitmap(typeof(Resources), "connected.png"); }
        }
    }
}
