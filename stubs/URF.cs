// Stand-in for the Mifare S50 card reader library (URF, rf_* calls of the reader's DLL) used by
// TortaVo.Common.Function.M1Card. The reader is a device this machine does not have, so this class
// plays one reader with one card lying on it: the card's 64 blocks of 16 bytes are kept in memory
// for the life of the program, so what a write puts on the card can be read back.
// Only the members M1Card calls are here; URFException and ErrorType are the error side of it.
using System;
using System.Collections.Generic;
using System.Text;

namespace TortaVo.Common.Function
{
    public static class URF
    {
        const int Blocks = 64;
        const string DefaultKey = "FFFFFFFFFFFF";

        static readonly object sync = new object();
        static readonly byte[][] card = NewCard();
        static readonly string[] sectorKeys = NewKeys();
        static readonly int serial = new Random().Next(0x1000000, int.MaxValue);
        static int openHandle = 0;
        static string loadedKey = null;
        static int authSector = -1;
        static bool selected = false;

        static byte[][] NewCard()
        {
            byte[][] b = new byte[Blocks][];
            for (int i = 0; i < Blocks; i++)
                b[i] = new byte[16];
            return b;
        }

        static string[] NewKeys()
        {
            string[] k = new string[Blocks / 4];
            for (int i = 0; i < k.Length; i++)
                k[i] = DefaultKey;
            return k;
        }

        /// <summary>Opens the reader; returns the handle, or a negative error code.</summary>
        public static int rf_init(int port, int baud)
        {
            lock (sync)
            {
                if (port < 0 || baud <= 0)
                    return ErrorType.PortError;
                openHandle = 1 + port;
                loadedKey = null;
                authSector = -1;
                selected = false;
                return openHandle;
            }
        }

        /// <summary>Finds the card in the field and gives its serial number.</summary>
        public static int rf_card(short icdev, int mode, ref int snr)
        {
            lock (sync)
            {
                if (icdev != openHandle || openHandle == 0)
                    return ErrorType.NotOpen;
                selected = true;
                snr = serial;
                return 0;
            }
        }

        /// <summary>Loads a key (12 hex digits) into the reader for the given sector.</summary>
        public static int rf_load_key_hex(int icdev, int mode, int sector, string key)
        {
            lock (sync)
            {
                if (icdev != openHandle || openHandle == 0)
                    return ErrorType.NotOpen;
                if (key == null || key.Length != 12)
                    return ErrorType.KeyError;
                foreach (char c in key)
                {
                    if (!Uri.IsHexDigit(c))
                        return ErrorType.KeyError;
                }
                loadedKey = key.ToUpperInvariant();
                return 0;
            }
        }

        /// <summary>Checks the loaded key against the card's key of a sector.</summary>
        public static int rf_authentication(int icdev, int mode, int sector)
        {
            lock (sync)
            {
                if (icdev != openHandle || openHandle == 0)
                    return ErrorType.NotOpen;
                if (!selected)
                    return ErrorType.NoCard;
                if (sector < 0 || sector >= sectorKeys.Length)
                    return ErrorType.AddressError;
                if (loadedKey == null || loadedKey != sectorKeys[sector])
                {
                    authSector = -1;
                    return ErrorType.AuthError;
                }
                authSector = sector;
                return 0;
            }
        }

        /// <summary>Writes one 16-byte block; a shorter text is padded with zero bytes.</summary>
        public static int rf_write(int icdev, int adr, string data)
        {
            lock (sync)
            {
                int status = CheckBlock(icdev, adr);
                if (status != 0)
                    return status;
                if (adr == 0 || adr % 4 == 3)
                    return ErrorType.AddressError;
                byte[] bytes = Encoding.ASCII.GetBytes(data ?? "");
                byte[] block = new byte[16];
                Array.Copy(bytes, block, Math.Min(16, bytes.Length));
                card[adr] = block;
                return 0;
            }
        }

        /// <summary>Reads one block; the text ends at the first zero byte.</summary>
        public static int rf_read(int icdev, int adr, StringBuilder data)
        {
            lock (sync)
            {
                int status = CheckBlock(icdev, adr);
                if (status != 0)
                    return status;
                data.Length = 0;
                foreach (byte b in card[adr])
                {
                    if (b == 0)
                        break;
                    data.Append((char)b);
                }
                return 0;
            }
        }

        /// <summary>Puts the card to sleep.</summary>
        public static int rf_halt(short icdev)
        {
            lock (sync)
            {
                if (icdev != openHandle || openHandle == 0)
                    return ErrorType.NotOpen;
                selected = false;
                authSector = -1;
                return 0;
            }
        }

        /// <summary>Closes the reader.</summary>
        public static int rf_exit(int icdev)
        {
            lock (sync)
            {
                if (icdev != openHandle || openHandle == 0)
                    return ErrorType.NotOpen;
                openHandle = 0;
                loadedKey = null;
                authSector = -1;
                selected = false;
                return 0;
            }
        }

        static int CheckBlock(int icdev, int adr)
        {
            if (icdev != openHandle || openHandle == 0)
                return ErrorType.NotOpen;
            if (!selected)
                return ErrorType.NoCard;
            if (adr < 0 || adr >= Blocks)
                return ErrorType.AddressError;
            if (authSector != adr / 4)
                return ErrorType.AuthError;
            return 0;
        }
    }

    /// <summary>A reader call that answered with an error code.</summary>
    public class URFException : Exception
    {
        private readonly int errorCode;

        public URFException(int errorCode)
            : base(ErrorType.GetMessage(errorCode))
        {
            this.errorCode = errorCode;
        }

        public int ErrorCode
        {
            get { return errorCode; }
        }
    }

    /// <summary>The reader's error codes and their messages (read by ErrorManager.CheckError).</summary>
    public static class ErrorType
    {
        public const int PortError = -1;
        public const int NotOpen = -2;
        public const int NoCard = 1;
        public const int AuthError = 4;
        public const int AddressError = 5;
        public const int KeyError = 6;

        public static readonly Dictionary<int, string> errors = new Dictionary<int, string>
        {
            { PortError, "读卡器端口打开失败" },
            { NotOpen, "读卡器未打开" },
            { NoCard, "未找到卡片" },
            { AuthError, "卡片密码认证失败" },
            { AddressError, "卡片块地址错误" },
            { KeyError, "卡片密码格式错误" },
        };

        public static string GetMessage(int errorCode)
        {
            string message;
            if (errors.TryGetValue(errorCode, out message))
                return message;
            return "读卡器错误：" + errorCode;
        }
    }
}
