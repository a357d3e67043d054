using System.Windows;
using Microsoft.Phone.Controls;

namespace Console_WP7
{
    public partial class App : Application
    {
        /// <summary>
        /// The frame that the phone navigates to the start page named in WMAppManifest.xml.
        /// </summary>
        public PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            RootFrame = new PhoneApplicationFrame();
            RootVisual = RootFrame;
        }
    }
}
