/*
 * Holds two static checks that return false instead of throwing. One tests whether any process
 * with the given name is running. The other tests whether a WebBrowser control can be created and
 * given a URL.
 */
namespace ImageCutAndZoom.Common.Utility.Winform
{
    using System.Diagnostics;
    using System;
    using System.Windows.Forms;

    public class EnviromentUtil
    {
        public static bool IsProcessExitst(string Name)
        {
            try
            {
                Process[] processesByName = Process.GetProcessesByName(Name);
                if (processesByName.Length > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool IsWebBrowserCanRun()
        {
            try
            {
                WebBrowser browser = new WebBrowser {
                    Url = new Uri("http://www.baidu.com")
                };
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
