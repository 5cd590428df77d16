// Stand-in for the attendance (time clock) machine reached through the zkemkeeper SDK
// (zkemkeeper.CZKEMClass at KAOQIN_IP:4370), which UserS/UserM (staff enrolment) and Query
// (attendance download) talk to. There is no such device or network here: the connection is
// simulated and the "device" is a small text file beside the exe, one per device address
// (zkemkeeper_<ip>.txt), so users and punches survive and another process sees them.
// One record a line, fields separated by a tab:
//   U <uid> <name> <password> <privilege> <enabled 1|0> <card number>    an enrolled user
//   P <uid> <yyyy-MM-dd HH:mm:ss> <verify mode> <in/out state> <work code> a punch (clock-in/out)
// A punch made on the machine is a P line added to the file; a download returns the punches in
// the order they were made, and clearing the log removes them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;

namespace zkemkeeper
{
    public class CZKEMClass
    {
        private const int DevicePort = 4370;
        private static readonly object fileLock = new object();

        private string devFile;
        private bool enabled = true;
        private string cardNumber = "";
        private List<string[]> logBuffer;
        private int logPos;

        private bool Connected
        {
            get { return devFile != null; }
        }

        /// <summary>Connects to the device at ip:port; true when a device answers there.</summary>
        public bool Connect_Net(string IPAdd, int Portl)
        {
            IPAddress addr;
            devFile = null;
            if (Portl != DevicePort || string.IsNullOrEmpty(IPAdd) || !IPAddress.TryParse(IPAdd.Trim(), out addr))
            {
                return false;
            }
            devFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zkemkeeper_" + addr.ToString().Replace(':', '_') + ".txt");
            enabled = true;
            return true;
        }

        public void Disconnect()
        {
            devFile = null;
            logBuffer = null;
            cardNumber = "";
        }

        /// <summary>Locks (false) or unlocks (true) the terminal's keypad and sensor.</summary>
        public bool EnableDevice(int dwMachineNumber, bool bFlag)
        {
            if (!Connected) return false;
            enabled = bFlag;
            return true;
        }

        /// <summary>Card number used by the next SSR_SetUserInfo.</summary>
        public bool SetStrCardNumber(string ACardNumber)
        {
            if (!Connected) return false;
            cardNumber = ACardNumber ?? "";
            return true;
        }

        /// <summary>Adds the user, or changes him when his uid is enrolled already.</summary>
        public bool SSR_SetUserInfo(int dwMachineNumber, string dwEnrollNumber, string Name, string Password, int Privilege, bool Enabled)
        {
            if (!Connected || string.IsNullOrEmpty(dwEnrollNumber)) return false;
            string[] user = new string[] { "U", Clean(dwEnrollNumber), Clean(Name), Clean(Password), Privilege.ToString(), Enabled ? "1" : "0", Clean(cardNumber) };
            lock (fileLock)
            {
                List<string[]> recs = Load();
                int i = recs.FindIndex(r => r[0] == "U" && r[1] == user[1]);
                if (i >= 0) recs[i] = user; else recs.Add(user);
                Save(recs);
            }
            return true;
        }

        /// <summary>Deletes enrolment data of a user; backup number 12 deletes the user with all his data.</summary>
        public bool SSR_DeleteEnrollData(int dwMachineNumber, string dwEnrollNumber, int dwBackupNumber)
        {
            if (!Connected) return false;
            string uid = Clean(dwEnrollNumber);
            lock (fileLock)
            {
                List<string[]> recs = Load();
                int n = recs.RemoveAll(r => r[0] == "U" && r[1] == uid && (dwBackupNumber == 12 || dwBackupNumber == 10 || dwBackupNumber == 11));
                if (n == 0) return false;
                Save(recs);
            }
            return true;
        }

        public bool RefreshData(int dwMachineNumber)
        {
            return Connected;
        }

        /// <summary>Reads the punch log into the buffer; false when the log is empty.</summary>
        public bool ReadGeneralLogData(int dwMachineNumber)
        {
            if (!Connected) return false;
            lock (fileLock)
            {
                logBuffer = Load().FindAll(r => r[0] == "P");
            }
            logPos = 0;
            return logBuffer.Count > 0;
        }

        /// <summary>Next punch of the buffer read by ReadGeneralLogData; false after the last.</summary>
        public bool SSR_GetGeneralLogData(int dwMachineNumber, out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode,
            out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwWorkCode)
        {
            dwEnrollNumber = "";
            dwVerifyMode = dwInOutMode = dwYear = dwMonth = dwDay = dwHour = dwMinute = dwSecond = 0;
            if (!Connected || logBuffer == null) return false;
            while (logPos < logBuffer.Count)
            {
                string[] r = logBuffer[logPos++];
                DateTime t;
                if (!DateTime.TryParse(r[2], CultureInfo.InvariantCulture, DateTimeStyles.None, out t)) continue;
                dwEnrollNumber = r[1];
                dwVerifyMode = ToInt(r, 3);
                dwInOutMode = ToInt(r, 4);
                dwWorkCode = ToInt(r, 5);
                dwYear = t.Year; dwMonth = t.Month; dwDay = t.Day;
                dwHour = t.Hour; dwMinute = t.Minute; dwSecond = t.Second;
                return true;
            }
            return false;
        }

        /// <summary>Clears the punch log of the device.</summary>
        public bool ClearGLog(int dwMachineNumber)
        {
            if (!Connected) return false;
            lock (fileLock)
            {
                List<string[]> recs = Load();
                recs.RemoveAll(r => r[0] == "P");
                Save(recs);
            }
            logBuffer = null;
            return true;
        }

        private static string Clean(string s)
        {
            return (s ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }

        private static int ToInt(string[] r, int i)
        {
            int v;
            return r.Length > i && int.TryParse(r[i], out v) ? v : 0;
        }

        private List<string[]> Load()
        {
            List<string[]> recs = new List<string[]>();
            if (!File.Exists(devFile)) return recs;
            foreach (string line in File.ReadAllLines(devFile))
            {
                string[] r = line.Split('\t');
                if (r.Length >= 3 && (r[0] == "U" || r[0] == "P")) recs.Add(r);
            }
            return recs;
        }

        private void Save(List<string[]> recs)
        {
            List<string> lines = new List<string>();
            foreach (string[] r in recs) lines.Add(string.Join("\t", r));
            File.WriteAllLines(devFile, lines.ToArray());
        }
    }
}
