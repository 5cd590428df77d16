// Stand-in for RawPrinterHelper, the winspool.drv helper (OpenPrinter/StartDocPrinter/WritePrinter)
// that sends raw bytes (ESC/POS commands such as the cash drawer kick) straight to a printer. There
// is no winspool here, so the bytes go to the print system's raw queue instead: `lp -o raw`, to the
// named printer, or to the default one when the name is empty. Each character is one byte (the
// ESC/POS control strings the program sends, such as ESC p 0 60 255 for the cash drawer).
using System;
using System.Diagnostics;
using System.Text;

namespace TortaVo.Common.Function
{
    public class RawPrinterHelper
    {
        /// <summary>Sends szString as raw bytes to the printer; true when the print system took it.</summary>
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo("lp", (szPrinterName == null || szPrinterName.Trim() == "" ? "" : "-d \"" + szPrinterName.Trim() + "\" ") + "-o raw");
                psi.UseShellExecute = false;
                psi.RedirectStandardInput = true;
                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;
                using (Process p = Process.Start(psi))
                {
                    byte[] bytes = Encoding.GetEncoding(28591).GetBytes(szString);
                    p.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
                    p.StandardInput.Close();
                    p.StandardOutput.ReadToEnd();
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    return p.ExitCode == 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
