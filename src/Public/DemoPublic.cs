/*
 * Holds the state shared by the window and the reader worker threads: the stop flag, the Q value
 * and two parallel lists of tags keyed by UII. Workers add or update tags through GetTag under a
 * lock on tagList. ShowLoop touches controls, so it must run on the UI thread; it copies that list
 * into the grid under the same lock and adds rows only for tags it has not shown yet. The hex
 * helpers convert between byte buffers, hex text and UTF-16 text for the data box and the USER
 * column.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace UHF_Reader.Public
{
    /// <summary>
    /// 公共类：界面与工作线程共用的状态、标签列表和数据转换
    /// </summary>
    public static class DemoPublic
    {
        #region 公共变量
        /// <summary>
        /// 主窗口，ShowLoop 通过它刷新标签表格
        /// </summary>
        public static Main PublicDM;

        /// <summary>
        /// 连接成功后为 true，其余按钮据此判断是否已连接
        /// </summary>
        public static bool Enabel_flg = false;

        /// <summary>
        /// 盘点标签的 Q 值
        /// </summary>
        public static byte bQ = 3;

        /// <summary>
        /// 连续操作的线程在其为 true 时循环
        /// </summary>
        public static volatile bool LoopEnable = false;

        /// <summary>
        /// 正在运行的连续操作线程
        /// </summary>
        public static Thread EPCThread;

        /// <summary>
        /// 工作线程所见的标签，与 uiiList 一一对应
        /// </summary>
        public static List<TagInfo> tagList = new List<TagInfo>();

        /// <summary>
        /// 标签的 UII，用于查找标签在 tagList 中的位置
        /// </summary>
        public static List<string> uiiList = new List<string>();

        /// <summary>
        /// 表格已显示的标签行数
        /// </summary>
        private static int showCnt = 0;

        /// <summary>
        /// 刷新标签表格的委托
        /// </summary>
        public delegate void TagThread();
        #endregion

        #region 数据结构
        /// <summary>
        /// 连续操作线程的参数
        /// </summary>
        public class Para
        {
            /// <summary>存储区：2 TID，3 USER</summary>
            public byte bank;
            /// <summary>访问密码，4 字节</summary>
            public byte[] pwd;
            /// <summary>是否指定 UII</summary>
            public bool withuii;
            /// <summary>标签的 UII（PC 在前），64 字节</summary>
            public byte[] uii;
            /// <summary>字数，读取时为 0 表示整个存储区</summary>
            public byte len;
            /// <summary>写入的数据</summary>
            public byte[] writedata;
        }

        /// <summary>
        /// 一个标签在表格中的一行
        /// </summary>
        public class TagInfo
        {
            /// <summary>
            /// Empty strings show as blank cells until a read fills them; cnt counts every answer
            /// recorded for this UII, successful or not.
            /// </summary>
            public string uii = "", tid = "", user = "", err = "";
            public int uiiLen, tidLen, userLen, cnt;
        }
        #endregion

        #region 标签列表
        /// <summary>
        /// 取得 UII 对应的标签，没有则新建，调用者须锁定 tagList
        /// </summary>
        public static TagInfo GetTag(string uii, int uiiLen)
        {
            // Linear search; a UII already present returns the same object, so repeated answers
            // update one row instead of adding another.
            int index = uiiList.IndexOf(uii);
            if (index >= 0)
            {
                return tagList[index];
            }
            // Both lists are appended together so uiiList[i] always names tagList[i]; clearing one
            // without the other would break that pairing.
            TagInfo tag = new TagInfo();
            tag.uii = uii;
            tag.uiiLen = uiiLen;
            tagList.Add(tag);
            uiiList.Add(uii);
            return tag;
        }

        /// <summary>
        /// 计数清零
        /// </summary>
        public static void CntToZero()
        {
            // Must be called whenever the grid rows are removed, otherwise ShowLoop would assume
            // rows that are gone and index past the grid.
            showCnt = 0;
        }

        /// <summary>
        /// 把 tagList 显示到表格，标签数显示到数量框
        /// </summary>
        public static void ShowLoop()
        {
            // PublicDM must already point at the window, since its grid and count box are read
            // here.
            DataGridView grid = PublicDM.DataGVTags;
            // Holding the lock keeps worker threads from adding tags while rows are rewritten, so
            // tagList.Count cannot change mid-loop.
            lock (tagList)
            {
                for (int i = 0; i < tagList.Count; i++)
                {
                    TagInfo tag = tagList[i];
                    // Rows are added only for tags at or beyond showCnt; e.g. with 3 tags and
                    // showCnt 1, rows are added for i = 1 and 2 and showCnt ends at 3, while row 0
                    // is only rewritten.
                    if (i >= showCnt)
                    {
                        grid.Rows.Add();
                        showCnt++;
                    }
                    DataGridViewRow row = grid.Rows[i];
                    string user = tag.user;
                    // EditedFormattedValue reflects a ticked box even before the edit is
                    // committed; Equals gives false for a null value, so an unset box shows hex.
                    if (Equals(row.Cells["Col_Hanzi"].EditedFormattedValue, true))
                    {
                        user = UnicodeHexStringToHanzi(user);
                    }
                    // Positions match grid columns 0 to 9 one to one; the shown index is
                    // one-based.
                    object[] values = { i + 1, "6C", tag.uii, tag.uiiLen, tag.tid, tag.tidLen, user, tag.userLen, tag.err, tag.cnt };
                    for (int j = 0; j < values.Length; j++)
                    {
                        row.Cells[j].Value = values[j];
                    }
                }
                PublicDM.TbTagCnt.Text = tagList.Count.ToString();
            }
        }
        #endregion

        #region 数据转换
        /// <summary>
        /// 是否为非空的16进制字符串
        /// </summary>
        public static bool CheckDigit(string str)
        {
            // The + rejects the empty string, so an empty box fails the check too.
            return Regex.IsMatch(str, "^[0-9A-Fa-f]+$");
        }

        /// <summary>
        /// 16进制字符串转字节数组，两位一字节，从下标 0 开始
        /// </summary>
        public static void HexStringToBytes(string str, byte[] bytes)
        {
            // An odd trailing digit is dropped and the string is cut at bytes.Length; e.g. 12ABC
            // into a 1-byte array gives only 0x12. Bytes past the string are left unchanged.
            for (int i = 0; i < str.Length / 2 && i < bytes.Length; i++)
            {
                // A non-hex pair makes Convert.ToByte throw FormatException, so input should pass
                // CheckDigit first.
                bytes[i] = Convert.ToByte(str.Substring(i * 2, 2), 16);
            }
        }

        /// <summary>
        /// 字节数组的前 n 个字节转大写16进制字符串
        /// </summary>
        public static string BytesToHexString(byte[] bytes, int n)
        {
            StringBuilder sb = new StringBuilder();
            // n must not exceed bytes.Length; n = 0 gives an empty string. E.g. {0x0A, 0xFF} with
            // n = 2 gives 0AFF.
            for (int i = 0; i < n; i++)
            {
                sb.Append(bytes[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 汉字转 Unicode 16进制字符串，每字4位，如 中 = 4E2D
        /// </summary>
        public static string HanziToUnicodeHexString(string str)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in str)
            {
                // Works per UTF-16 code unit, so a character outside the basic plane becomes two
                // 4-digit groups; 中文 gives 4E2D6587.
                sb.Append(((int)c).ToString("X4"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Unicode 16进制字符串转汉字，每4位一字
        /// </summary>
        public static string UnicodeHexStringToHanzi(string str)
        {
            StringBuilder sb = new StringBuilder();
            // A tail of 1 to 3 digits is dropped, and zero groups become NUL characters, so
            // 4E2D65870000 gives 中文 followed by one NUL.
            for (int i = 0; i + 4 <= str.Length; i += 4)
            {
                sb.Append((char)Convert.ToInt32(str.Substring(i, 4), 16));
            }
            return sb.ToString();
        }
        #endregion
    }
}
