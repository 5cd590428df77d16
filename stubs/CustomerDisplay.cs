// Stand-in for CustomerDisplay, the driver of the customer pole display (客显) on a serial port.
// It speaks the common pole-display commands: ESC s n lights the price/total/received/change
// indicator and ESC Q A <digits> CR shows the figure. The port is opened for each figure; when no
// display is attached (no such port here) the figure is dropped and the sale goes on.
using System;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace TortaVo.Common.Function
{
    /// <summary>Which indicator of the display the next figure belongs to.</summary>
    public enum CustomerDispiayType
    {
        Total = 2,
        Recive = 3,
        Change = 4
    }

    public class CustomerDisplay
    {
        private SerialPort port;

        public CustomerDispiayType DispiayType = CustomerDispiayType.Total;

        public CustomerDisplay(string portName, int baudRate, string stopBits, int dataBits)
        {
            port = new SerialPort(portName, baudRate, Parity.None, dataBits, (StopBits)Enum.Parse(typeof(StopBits), stopBits));
            port.WriteTimeout = 1000;
        }

        /// <summary>Shows data (an amount) under the current indicator.</summary>
        public void DisplayData(string data)
        {
            try
            {
                if (!port.IsOpen)
                    port.Open();
                byte[] light = new byte[] { 0x1B, 0x73, (byte)('0' + (int)DispiayType) };
                port.Write(light, 0, light.Length);
                byte[] figure = Encoding.ASCII.GetBytes("\x1BQA" + data.Trim() + "\r");
                port.Write(figure, 0, figure.Length);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            catch (TimeoutException)
            {
            }
            finally
            {
                if (port.IsOpen)
                    port.Close();
            }
        }
    }
}
