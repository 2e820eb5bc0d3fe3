/*
 * Wraps the reader's native library and runs the three continuous operations, each a thread body
 * that loops while DemoPublic.LoopEnable is true. Every native call fills caller-allocated byte
 * arrays and returns success as bool. Each pass makes one native call, records the result under a
 * lock on DemoPublic.tagList, then sleeps 50 ms, so clearing LoopEnable stops a thread after at
 * most one more call and pause. Reads and writes share SetTagData, which turns the UII bytes into
 * the hex key used by GetTag and files the data or error code into that tag.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace UHF_Reader.Public
{
    /// <summary>
    /// 读写器函数：驱动库 RLM.dll 的调用和连续操作的线程
    /// </summary>
    public static class PublicFunction
    {
        /// <summary>
        /// The library is loaded by this name on the first extern call; the imports use default
        /// marshalling, where a bool result is a 4-byte Win32 BOOL.
        /// </summary>
        private const string DLL = "RLM.dll";

        /// <summary>
        /// 连续操作每次循环的间隔（毫秒）
        /// </summary>
        private const int LoopInterval = 50;

        #region 驱动库函数
        /// <summary>选择波特率和CRC长度</summary>
        [DllImport(DLL)]
        public static extern bool SelectBaudAndCrc(int baud, byte crcLen);

        /// <summary>连接串口上的读写器</summary>
        [DllImport(DLL)]
        public static extern bool ConnectRLM(string port);

        /// <summary>断开读写器</summary>
        [DllImport(DLL)]
        public static extern bool DisConnectRLM();

        /// <summary>开始连续盘点</summary>
        [DllImport(DLL)]
        public static extern bool Inventory(byte flag, byte q);

        /// <summary>停止盘点</summary>
        [DllImport(DLL)]
        public static extern bool Stop();

        /// <summary>取得盘点到的下一个 UII 及其字节数</summary>
        [DllImport(DLL)]
        public static extern bool GetUii(byte[] uii, byte[] len);

        /// <summary>读取指定 UII 标签的存储区，len 为 0 时读整个存储区</summary>
        [DllImport(DLL)]
        public static extern bool ReadData(byte[] pwd, byte[] uii, byte bank, byte ptr, byte len, byte[] data, byte[] dataLen, byte[] err);

        /// <summary>读取读写器上标签的存储区，并返回该标签的 UII</summary>
        [DllImport(DLL)]
        public static extern bool ReadDataSingle(byte[] pwd, byte bank, byte ptr, byte len, byte[] uii, byte[] uiiLen, byte[] data, byte[] dataLen, byte[] err);

        /// <summary>写入指定 UII 标签的存储区</summary>
        [DllImport(DLL)]
        public static extern bool WriteData(byte[] pwd, byte[] uii, byte bank, byte ptr, byte len, byte[] data, byte[] err);

        /// <summary>写入读写器上标签的存储区，并返回该标签的 UII</summary>
        [DllImport(DLL)]
        public static extern bool WriteDataSingle(byte[] pwd, byte bank, byte ptr, byte len, byte[] data, byte[] uii, byte[] uiiLen, byte[] err);

        /// <summary>更改指定 UII 标签的 EPC</summary>
        [DllImport(DLL)]
        public static extern bool WriteEPC(byte[] pwd, byte len, byte[] uii, byte[] data, byte[] lenTid, byte[] lenUii);

        /// <summary>更改读写器上标签的 EPC</summary>
        [DllImport(DLL)]
        public static extern bool WriteEPCSingle(byte[] pwd, byte len, byte[] uii, byte[] adrTid, byte[] data, byte[] lenTid, byte[] lenUii);

        /// <summary>读取硬件序列号（6字节）和软件版本号（3字节）</summary>
        [DllImport(DLL)]
        public static extern bool GetVersion(byte[] serial, byte[] version);

        /// <summary>读取产品UID（12字节）</summary>
        [DllImport(DLL)]
        public static extern bool ReadUID(byte[] uid);

        /// <summary>读取射频输出功率（dBm）</summary>
        [DllImport(DLL)]
        public static extern bool GetPower(byte[] power);

        /// <summary>设置射频输出功率（dBm）</summary>
        [DllImport(DLL)]
        public static extern bool SetPower(byte power);
        #endregion

        #region 连续操作线程
        /// <summary>
        /// 盘点线程：盘点到的 UII 记入标签列表，已有的标签计数加一
        /// </summary>
        public static void GetUiiThread_Timer(object obj)
        {
            // Buffers are reused each pass; only the first len[0] bytes are read, so leftovers
            // from a longer earlier UII never reach the key. 64 bytes is the largest UII the PC
            // word can describe.
            byte[] uii = new byte[64];
            byte[] len = new byte[1];
            while (DemoPublic.LoopEnable)
            {
                // A false result is not recorded; the loop just waits and tries again.
                if (GetUii(uii, len))
                {
                    lock (DemoPublic.tagList)
                    {
                        // A new tag starts with cnt 0 and is incremented here, so its first answer
                        // shows 1.
                        DemoPublic.GetTag(DemoPublic.BytesToHexString(uii, len[0]), len[0]).cnt++;
                    }
                }
                Thread.Sleep(LoopInterval);
            }
        }

        /// <summary>
        /// 读取线程：从字 0 读取 para.bank，结果记入该标签
        /// </summary>
        public static void ReadDataThread_Timer(object obj)
        {
            DemoPublic.Para para = (DemoPublic.Para)obj;
            // dataLen is a single byte, so 256 bytes holds the largest length it can report.
            byte[] data = new byte[256];
            byte[] dataLen = new byte[1];
            byte[] uiiLen = new byte[1];
            byte[] err = new byte[1];
            while (DemoPublic.LoopEnable)
            {
                bool ok;
                if (para.withuii)
                {
                    ok = ReadData(para.pwd, para.uii, para.bank, 0, para.len, data, dataLen, err);
                    // ReadData does not report the UII length, so it is derived from the PC word
                    // at the front of para.uii; this is non-zero even when the read fails, so
                    // failures are still recorded.
                    uiiLen[0] = UiiLength(para.uii);
                }
                else
                {
                    // Here para.uii is an output: the library fills it and uiiLen with the tag
                    // that answered.
                    ok = ReadDataSingle(para.pwd, para.bank, 0, para.len, para.uii, uiiLen, data, dataLen, err);
                }
                // Called on failure too, so the error code reaches the grid; uiiLen must be set
                // above before this call.
                SetTagData(para.uii, uiiLen[0], ok, err[0], para.bank, data, dataLen[0]);
                Thread.Sleep(LoopInterval);
            }
        }

        /// <summary>
        /// 写入线程：从字 0 写入 para.len 个字到 USER，结果记入该标签
        /// </summary>
        public static void WriteDataThread_Timer(object obj)
        {
            DemoPublic.Para para = (DemoPublic.Para)obj;
            byte[] uiiLen = new byte[1];
            byte[] err = new byte[1];
            while (DemoPublic.LoopEnable)
            {
                bool ok;
                if (para.withuii)
                {
                    // The bank is fixed at 3 here, so writes do not use para.bank.
                    ok = WriteData(para.pwd, para.uii, 3, 0, para.len, para.writedata, err);
                    uiiLen[0] = UiiLength(para.uii);
                }
                else
                {
                    ok = WriteDataSingle(para.pwd, 3, 0, para.len, para.writedata, para.uii, uiiLen, err);
                }
                // para.len counts 16-bit words, so twice it is the byte count recorded; e.g. 2
                // words record 4 bytes of writedata.
                SetTagData(para.uii, uiiLen[0], ok, err[0], 3, para.writedata, para.len * 2);
                Thread.Sleep(LoopInterval);
            }
        }

        /// <summary>
        /// UII 的字节数：PC 的高5位是 EPC 的字数，再加 PC 本身的2字节
        /// </summary>
        private static byte UiiLength(byte[] uii)
        {
            // uii[0] is the PC's high byte and >> 3 keeps its top five bits. E.g. 0x30 gives 6
            // words, so 2 + 12 = 14 bytes; the maximum of 31 words gives 64, matching the buffers.
            return (byte)(2 + (uii[0] >> 3) * 2);
        }

        /// <summary>
        /// 把一次读写的结果记入 UII 对应的标签：成功时为数据及其长度，失败时为错误码。
        /// uiiLen 为 0 表示读写器上没有标签，不记录
        /// </summary>
        private static void SetTagData(byte[] uii, int uiiLen, bool ok, byte err, byte bank, byte[] data, int dataLen)
        {
            // On this path nothing is recorded, not even the count.
            if (uiiLen == 0)
            {
                return;
            }
            lock (DemoPublic.tagList)
            {
                DemoPublic.TagInfo tag = DemoPublic.GetTag(DemoPublic.BytesToHexString(uii, uiiLen), uiiLen);
                // Counted on success and failure alike.
                tag.cnt++;
                // Error codes show as two hex digits, e.g. 3 as 03; success clears an earlier
                // error.
                tag.err = ok ? "" : err.ToString("X2");
                // Bank 2 fills the TID columns and any other bank fills USER; on failure neither
                // is touched, so the last good data stays visible.
                if (ok && bank == 2)
                {
                    tag.tid = DemoPublic.BytesToHexString(data, dataLen);
                    tag.tidLen = dataLen;
                }
                else if (ok)
                {
                    tag.user = DemoPublic.BytesToHexString(data, dataLen);
                    tag.userLen = dataLen;
                }
            }
        }
        #endregion
    }
}
