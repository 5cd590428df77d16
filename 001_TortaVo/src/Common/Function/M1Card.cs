/*
 * Wraps URF reader calls to write or read up to 720 ASCII characters on a card, 16 characters per
 * block. Each Read or Write call opens the reader, finds a card, loads a key, then authenticates
 * one sector at a time from sector 1 and moves three blocks per sector. Its finally block halts
 * the card and closes the reader. The two instance fields carry the reader handle and card number
 * between these steps, so overlapping calls on one instance would share them.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace TortaVo.Common.Function
{
    /// <summary>
    ///此类是对明华rics系统的动态库文件的包装
    ///方便在.net的环境下读写Mifare S50卡
    ///本类只支持每次读写720字节之内的数据
    ///但本类的底层接口支持一次读写动态库提供的接口支持的最大数据，即最大720字节
    /// </summary>
    public class M1Card
    {
        /// <summary>
        /// 卡介质的句柄编号
        /// </summary>
        private int _icdev = -1;        //端口句柄
        /// <summary>
        /// Set by rf_card when a card is found; a nonzero value tells the finally blocks that a
        /// card must be halted.
        /// </summary>
        private int _cardId = 0;        //M1卡号

        /// <summary>
        /// 向卡中写入数据，最大720Byte
        /// </summary>
        /// <param name="str"></param>
        public string Write(string str)
        {
            // Returns an empty string on success; reader and argument errors come back as the
            // returned message instead of being thrown.
            try
            {
                //校验字符串的合法性
                //即判断是否有除128个ASCII以外的字符
                foreach (char c in str)
                {
                    // Both checks run before the reader is opened, so a rejected string leaves
                    // _cardId 0 and _icdev -1 and the finally block releases nothing.
                    if (c > 127)
                        throw new ArgumentException("字符串内含有ASCII已外的字符");
                }

                //检验字符串的长度，是否越过最大值
                if (str.Length > 720)
                    throw new ArgumentException("字符串的长度已超过卡的最大容量720字节");

                int status;

                //初始化读卡器
                _icdev = URF.rf_init(0, 9600);
                if (_icdev < 0)
                    throw new URFException(_icdev);

                //查找卡片
                status = URF.rf_card((short)_icdev, 1, ref _cardId);
                if (status != 0)
                    throw new URFException(status);

                //加载卡秘
                status = URF.rf_load_key_hex(_icdev, 0, 0, "FFFFFFFFFFFF");
                if (status != 0)
                    throw new URFException(status);

                int count = 0;
                //将要读写的字符串加载到一个string数组中
                //1.根据字符串的长度求出要读写的块数
                int num = str.Length / 16;
                // num is the block count rounded up: 40 characters gives 40 / 16 = 2 with
                // remainder 8, so num becomes 3.
                decimal dec = str.Length % 16;

                if (dec != 0)
                    num++;

                //2.根据块数求出数组的长度
                decimal len = num / 3;

                // len is the sector count, three data blocks each, rounded up: num 3 gives 1, num
                // 4 gives 2.
                if (num % 3 != 0)
                    len++;

                //3.循环截取要读写的字符串
                string[] strs = new string[num];

                for (int k = 0; k < num; k++)
                {
                    string temp;
                    // Only the last chunk can be shorter than 16 characters, and only when the
                    // length is not a multiple of 16; it takes whatever is left.
                    if (k == num - 1 && dec != 0)
                    {
                        temp = str;
                        str = null;
                    }
                    else
                    {
                        temp = str.Substring(0, 16);
                        str = str.Remove(0, 16);
                    }

                    strs[k] = temp;
                }

                //循环写卡
                //i用于驱动数组索引，即获取每个数组的块数
                for (Int32 i = 1; i <= len; i++)
                {
                    //每次写卡之前需要认证后才能写，而且必须是同一个扇区内的块才有效
                    status = URF.rf_authentication(_icdev, 0, i);
                    if (status != 0)
                        throw new URFException(status);

                    //循环写入每个扇区的三个块
                    for (int j = 0; j < 3; j++)
                    {
                        // The last sector may be partly filled; count stops the writes once all
                        // num chunks are out.
                        if (count < num)
                        {
                            // Sector i gets blocks i*4 to i*4+2, so sector 1 holds blocks 4 to 6.
                            // The fourth block of each sector and all of sector 0 are never
                            // written; 720 characters fill 45 blocks in sectors 1 to 15.
                            status = URF.rf_write(_icdev, i * 4 + j, strs[count]);
                            if (status != 0)
                                throw new URFException(status);

                            count++;
                        }
                    }
                }
                return "";
            }
            catch (URFException ex)
            {
                // CheckError pops a message only for codes it knows; the exception text is
                // returned either way.
                ErrorManager.CheckError(ex.ErrorCode);
                return ex.Message;
            }
            catch (ArgumentException ex)
            {
                return ex.Message;
            }
            finally
            {
                // These run on every exit path. Resetting the fields lets the next Read or Write
                // start from a closed state.
                if (_cardId != 0)
                {
                    URF.rf_halt((short)_icdev);
                    _cardId = 0;
                }

                if (_icdev > 0)
                {
                    URF.rf_exit(_icdev);
                    _icdev = -1;
                }
            }
        }

        /// <summary>
        /// 一次最多读取720个字节
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public string Read(int length) //读取卡里的数据,最大720Byte
        {
            // This check is outside the try, so an oversize length reaches the caller as an
            // exception, unlike in Write.
            if (length > 720)
                throw new ArgumentException("要读取的长度太长");

            // A negative length makes this constructor throw before the reader is opened.
            StringBuilder sb = new StringBuilder(length);

            try
            {
                int status;

                //初始化读卡器
                _icdev = URF.rf_init(0, 9600);
                if (_icdev < 0)
                    throw new URFException(_icdev);

                //查找卡片
                status = URF.rf_card((short)_icdev, 1, ref _cardId);
                if (status != 0)
                    throw new URFException(status);

                //加载卡秘
                status = URF.rf_load_key_hex(_icdev, 0, 0, "FFFFFFFFFFFF");
                if (status != 0)
                    throw new URFException(status);

                int count = 0;
                // Here num and len are decimal, so num / 3 is not truncated. Length 20 gives num 2
                // and len 2/3 + 1, about 1.67, so the loop runs only for i = 1. Length 64 gives
                // num 4 and len about 2.33, so it reads sectors 1 and 2.
                decimal num = length / 16;

                if (length % 16 != 0)
                    num++;

                decimal len = num / 3;

                if (num % 3 != 0)
                    len++;

                for (Int32 i = 1; i <= len; i++)
                {
                    //每次读卡之前需要认证后才能读，而且必须是同一个扇区内的块才有效
                    status = URF.rf_authentication(_icdev, 0, i);

                    if (status != 0)
                        throw new URFException(status);

                    for (int j = 0; j < 3; j++)
                    {
                        if (count < num)
                        {
                            StringBuilder temp = new StringBuilder(64);

                            status = URF.rf_read(_icdev, i * 4 + j, temp);
                            if (status != 0)
                                throw new URFException(status);

                            // Each block adds at most 16 characters, so the result can be longer
                            // than length: length 20 reads two blocks, up to 32 characters.
                            if (temp.Length > 16)
                                sb.Append(temp.ToString().Substring(0, 16));
                            else
                                sb.Append(temp.ToString());

                            count++;
                        }
                    }
                }
            }
            catch (URFException ex)
            {
                // On a reader error, whatever was read before it is dropped: the caller gets an
                // empty string, as for no card.
                ErrorManager.CheckError(ex.ErrorCode);
                sb.Length = 0;
            }
            catch (ArgumentException)
            {

            }
            finally
            {
                if (_cardId != 0)
                {
                    URF.rf_halt((short)_icdev);
                    _cardId = 0;
                }

                if (_icdev > 0)
                {
                    URF.rf_exit(_icdev);
                    _icdev = -1;
                }
            }

            return sb.ToString();
        }

    }
}
