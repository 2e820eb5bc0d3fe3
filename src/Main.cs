/*
 * Lists serial ports from the registry, connects to a reader through PublicFunction and drives its
 * operations from buttons. Inventory, TID read, USER read and USER write each start a background
 * thread, stored in DemoPublic.EPCThread and given a DemoPublic.Para argument. Each also sets
 * DemoPublic.LoopEnable and enables timer1, whose ticks post DemoPublic.ShowLoop through
 * DemoPublic.PublicDM. Button captions carry the start/stop state: each click compares the caption
 * to choose between starting and stopping. The reader handlers refuse to run until a successful
 * connect sets DemoPublic.Enabel_flg. The TbData handlers keep hex input in four-digit groups, or
 * space each character in Hanzi mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using UHF_Reader.Public;

using Microsoft.Win32;
using System.IO;
using System.Diagnostics;

namespace UHF_Reader
{
    public partial class Main : Form
    {
        public Main()
        {
            InitializeComponent();
        }

        #region 基本设置
        /// <summary>
        /// 窗口加载
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            //获取串口
            GetComList();
            //显示
            if (CbCom.Items.Count != 0)
            {
                // Preselecting the first port gives BtConnect a value without user action.
                CbCom.SelectedIndex = 0;
            }
            else
            {
                // With no ports found the combo stays empty, and BtConnect later rejects the
                // missing selection.
                MessageBox.Show("错误信息：请确认计算机与读写器正确连接！");
            }
            
            //设置公共类委托对象
            DemoPublic.PublicDM = this;
            // Sets how often timer1_Tick queues DemoPublic.ShowLoop while a loop operation is
            // running.
            timer1.Interval = 200;
            // CbQ holds "0" to "15" in order, so the selected index equals the Q value. Index 3
            // gives Q = 3, which BtInventory_Click later reads as a byte.
            CbQ.SelectedIndex = 3;
        }

        #endregion

        #region 基本功能
        /// <summary>
        /// 连接按钮事件
        /// </summary>
        private void BtConnect_Click(object sender, EventArgs e)
        {
            // The caption is the connection state. "连接" means not connected, and it becomes "断开"
            // only after ConnectRLM returns true.
            if (BtConnect.Text == "连接")
            {
                // A null selection, as when no ports were listed, becomes "" and is rejected
                // below.
                string comm = CbCom.SelectedItem == null ? "" : CbCom.SelectedItem.ToString();
                if (comm == "")
                {
                    MessageBox.Show("请选择串口");
                    return;
                }
                //选择波特率和CRC长度
                PublicFunction.SelectBaudAndCrc(57600, 1);

                if (PublicFunction.ConnectRLM(comm))
                {
                    AddToShow("连接成功");
                    BtConnect.Text = "断开";
                    // Every reader operation handler below checks this flag before it sends
                    // anything.
                    DemoPublic.Enabel_flg = true;
                }
                else
                {
                    AddToShow("连接失败");
                }
            }
            else
            {
                // If disconnect fails, the caption and Enabel_flg are left unchanged, so the form
                // still treats the reader as connected.
                if (PublicFunction.DisConnectRLM())
                {
                    BtConnect.Text = "连接";
                    DemoPublic.Enabel_flg = false;
                    AddToShow("断开成功");
                }
                else
                    AddToShow("断开失败");
            }
        }

        /// <summary>
        /// 盘点按钮事件
        /// </summary>
        private void BtInventory_Click(object sender, EventArgs e)
        {
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("请先进行连接");
                return;
            }
            if (BtInventory.Text == "盘点标签")
            {
                // The timer starts before the inventory command is sent, and stops again if
                // Inventory fails.
                timer1.Enabled = true;
                // The index is stored in DemoPublic.bQ as well as passed to Inventory, so other
                // code sharing DemoPublic can read the Q in use.
                DemoPublic.bQ = (byte)CbQ.SelectedIndex;
                if (PublicFunction.Inventory(1, DemoPublic.bQ))
                {
                    DemoPublic.Para para = new DemoPublic.Para();
                    BtInventory.Text = "停止";
                    DemoPublic.LoopEnable = true;
                    // GetUiiThread_Timer gets an empty Para. IsBackground keeps this thread from
                    // holding the process open after the form closes.
                    DemoPublic.EPCThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(PublicFunction.GetUiiThread_Timer));
                    DemoPublic.EPCThread.IsBackground = true;
                    DemoPublic.EPCThread.Start(para);
                    AddToShow("盘点标签已开启");
                }
                else
                {
                    timer1.Enabled = false;
                    AddToShow("盘点标签失败");
                    BtInventory.Text = "盘点标签";
                }
            }
            else
            {
                // Clearing the timer and LoopEnable before Stop ends display polling even if Stop
                // fails. In that case the caption stays "停止".
                timer1.Enabled = false;
                DemoPublic.LoopEnable = false;
                if (PublicFunction.Stop())
                {
                    BtInventory.Text = "盘点标签";
                    AddToShow("盘点标签已关闭");
                }
                else
                {
                    AddToShow("停止盘点失败");
                }

                if (DemoPublic.EPCThread != null)
                {
                    // EPCThread is one slot shared by all four loop operations, so this aborts
                    // whichever thread was started last.
                    DemoPublic.EPCThread.Abort();
                }
            }
        }

        /// <summary>
        /// 读取TID按钮事件
        /// </summary>
        private void BtReadTid_Click(object sender, EventArgs e)
        {
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("请先进行连接");
                return;
            }
            if (BtReadTid.Text == "读取TID")
            {
                // This 64-byte UII buffer goes into Para in both branches. It is filled from TbUii
                // only when the checkbox is ticked.
                byte[] ptr = new byte[64];
                byte[] pwd = new byte[] { 0x00, 0x00, 0x00, 0x00 };
                DemoPublic.Para para = new DemoPublic.Para();
                // Bank 2 is the TID bank in EPC Gen2 numbering. BtReadUser_Click starts the same
                // ReadDataThread_Timer with bank 3, so only this field picks the memory that is
                // read.
                para.bank = 2;
                para.pwd = pwd;

                if (ChkBox_withuii.Checked)
                {
                    string str = TbUii.Text.Trim();
                    // When the text is not hex, the handler returns before any loop state changes.
                    if (!DemoPublic.CheckDigit(str))
                    {
                        MessageBox.Show("UII请输入16进制的数据");
                        return;
                    }
                    DemoPublic.HexStringToBytes(str, ptr);
                    para.withuii = true;
                    para.uii = ptr;
                }
                else
                {
                    para.withuii = false;
                    para.uii = ptr;
                }
                AddToShow("读取TID已开启");
                timer1.Enabled = true;
                BtReadTid.Text = "停止";
                DemoPublic.LoopEnable = true;
                DemoPublic.EPCThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(PublicFunction.ReadDataThread_Timer));
                DemoPublic.EPCThread.IsBackground = true;
                DemoPublic.EPCThread.Start(para);
            }
            else
            {
                timer1.Enabled = false;
                DemoPublic.LoopEnable = false;
                // Unlike inventory, stopping sends no command to the reader. It only clears
                // LoopEnable, disables the timer and aborts the thread.
                BtReadTid.Text = "读取TID";
                AddToShow("读取TID已关闭");
                if (DemoPublic.EPCThread != null)
                {
                    DemoPublic.EPCThread.Abort();
                }
            }
        }


        /// <summary>
        /// 读取USER按钮事件
        /// </summary>
        private void BtReadUser_Click(object sender, EventArgs e)
        {
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("请先进行连接");
                return;
            }
            if (BtReadUser.Text == "读取USER")
            {
                byte[] ptr = new byte[64];

                DemoPublic.Para para = new DemoPublic.Para();
                // Bank 3 is the USER bank in EPC Gen2 numbering. It is read by the same thread
                // method as the TID read.
                para.bank = 3;
                para.pwd = new byte[] { 0x00, 0x00, 0x00, 0x00 };

                if (ChkBox_withuii.Checked)
                {
                    string str = TbUii.Text.Trim();
                    if (!DemoPublic.CheckDigit(str))
                    {
                        MessageBox.Show("UII请输入16进制的数据");
                        return;
                    }
                    DemoPublic.HexStringToBytes(str, ptr);
                    para.withuii = true;
                    para.uii = ptr;
                }
                else
                {
                    para.withuii = false;
                    para.uii = ptr;
                }
                AddToShow("读取USER已开启");
                timer1.Enabled = true;
                BtReadUser.Text = "停止";
                DemoPublic.LoopEnable = true;
                DemoPublic.EPCThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(PublicFunction.ReadDataThread_Timer));
                DemoPublic.EPCThread.IsBackground = true;
                DemoPublic.EPCThread.Start(para);
            }
            else
            {
                timer1.Enabled = false;
                DemoPublic.LoopEnable = false;
                BtReadUser.Text = "读取USER";
                AddToShow("读取USER已关闭");
                //中止线程
                if (DemoPublic.EPCThread != null)
                {
                    DemoPublic.EPCThread.Abort();
                }
            }
        }

        /// <summary>
        /// 更改EPC事件按钮
        /// </summary>
        private void BtWriteEPC_Click(object sender, EventArgs e)
        {
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("请先进行连接");
                return;
            }

            Byte[] WritePassWord = new byte[] { 0x00, 0x00, 0x00, 0x00 };
            byte[] ptrUii = new byte[64];
            // These one-byte arrays are passed to the write calls. AdrTID is used only by
            // WriteEPCSingle.
            Byte[] AdrTID = new Byte[1];
            Byte[] LenTID = new Byte[1];
            Byte[] LenUII = new Byte[1];
            Byte[] Data = new Byte[256];

            byte WordCnt = 0;
            
            // Without the checkbox, ptrUii is left as allocated but is still passed to
            // WriteEPCSingle.
            if (ChkBox_withuii.Checked)
            {
                string str = TbUii.Text.Trim();
                if (!DemoPublic.CheckDigit(str))
                {
                    MessageBox.Show("UII请输入16进制的数据");
                    return;
                }
                DemoPublic.HexStringToBytes(str, ptrUii);
            }

            string strData = TbData.Text.Trim();
            if (strData != "" && strData != "")
            {
                // Spaces inserted by TbData_TextChanged are removed so that the length counts only
                // data characters.
                strData = strData.Replace(" ", "");
                if (RbHanzi.Checked)
                {
                    // In Hanzi mode the characters become a hex string before the word count is
                    // taken.
                    strData = DemoPublic.HanziToUnicodeHexString(strData);
                }

                // Four hex digits make one 16-bit word. For example, "3000 1234" becomes
                // "30001234", so the length is 8 and WordCnt is 2. Integer division leaves a
                // trailing partial word out of the count. TbData_Leave pads to a multiple of four
                // when the box loses focus.
                WordCnt = (byte)(strData.Length / 4);
                DemoPublic.HexStringToBytes(strData, Data);

                // With the checkbox ticked, WriteEPC is used with the UII from TbUii. Otherwise
                // WriteEPCSingle is used, and AdrTID is passed as well.
                if (ChkBox_withuii.Checked)
                {
                    if (PublicFunction.WriteEPC(WritePassWord, WordCnt, ptrUii, Data, LenTID, LenUII))
                    {
                        AddToShow("指定标签写入EPC成功");
                    }
                    else
                    {
                        AddToShow("指定标签写入EPC失败");
                    }
                }
                else
                {
                    if (PublicFunction.WriteEPCSingle(WritePassWord, WordCnt, ptrUii, AdrTID, Data, LenTID, LenUII))
                    {
                        AddToShow("不指定标签写入EPC成功");
                    }
                    else
                    {
                        AddToShow("不指定标签写入EPC失败");
                    }
                }
            }
            else
            {
                MessageBox.Show("请输入数据");
                return;
            }
        }

        /// <summary>
        /// 写入USER按钮事件
        /// </summary>
        private void BtWriteData_Click(object sender, EventArgs e)
        {
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("请先进行连接");
                return;
            }

            // As with the reads, the caption decides whether this click starts or stops the write
            // loop.
            if (BtWriteData.Text == "写入USER")
            {
                Byte[] WritePassWord = new byte[] { 0x00, 0x00, 0x00, 0x00 };
                byte bWordCnt = 0x00;
                Byte[] WriteUii = new Byte[64];
                Byte[] WriteData = new Byte[256];
                string strData = TbData.Text.Trim();
                if (strData == "")
                {
                    MessageBox.Show("请输入数据");
                    return;
                }
                strData = strData.Replace(" ", "");
                if (RbHanzi.Checked)
                {
                    strData = DemoPublic.HanziToUnicodeHexString(strData);
                }

                // Same word count as BtWriteEPC_Click: data length in hex digits divided by four.
                bWordCnt = (byte)(strData.Length / 4);
                DemoPublic.HexStringToBytes(strData, WriteData);

                // Para carries the password, target UII, word count and data to
                // WriteDataThread_Timer, which runs repeatedly until LoopEnable is cleared.
                DemoPublic.Para para = new DemoPublic.Para();
                para.pwd = WritePassWord;
                para.uii = WriteUii;
                para.len = bWordCnt;
                para.writedata = WriteData;

                // The UII is checked only after the data has been converted. A bad UII still
                // returns before the thread starts.
                if (ChkBox_withuii.Checked)
                {
                    string str = TbUii.Text.Trim();
                    if (!DemoPublic.CheckDigit(str))
                    {
                        MessageBox.Show("UII请输入16进制的数据");
                        return;
                    }
                    DemoPublic.HexStringToBytes(str, WriteUii);
                    para.withuii = true;
                    para.uii = WriteUii;
                }
                else
                {
                    para.withuii = false;
                    para.uii = WriteUii;
                }
                AddToShow("写入USER已开启");
                timer1.Enabled = true;
                BtWriteData.Text = "停止";
                DemoPublic.LoopEnable = true;
                DemoPublic.EPCThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(PublicFunction.WriteDataThread_Timer));
                DemoPublic.EPCThread.IsBackground = true;
                DemoPublic.EPCThread.Start(para);
            }
            else
            {
                timer1.Enabled = false;
                DemoPublic.LoopEnable = false;
                BtWriteData.Text = "写入USER";
                AddToShow("写入USER已关闭");
                //中止线程
                if (DemoPublic.EPCThread != null)
                {
                    DemoPublic.EPCThread.Abort();
                }
            }
        }

        /// <summary>
        /// 参数配置按钮，弹出参数配置面板
        /// </summary>
        private void BtConfigure_Click(object sender, EventArgs e)
        {
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("请先进行连接");
                return;
            }
            // Each click opens a new non-modal Settings window, so several can be open at once.
            new Settings().Show();
        }

        /// <summary>
        /// 产品信息
        /// </summary>
        private void BtBase_Click(object sender, EventArgs e)
        {
            if (DemoPublic.Enabel_flg == false)
            {
                MessageBox.Show("请先进行连接");
                return;
            }

            // A blank line in TbShow separates this action from earlier messages.
            AddToShow("");
            string strCon = "";
            byte[] serial = new byte[6];
            byte[] verInfo = new byte[3];

            if (PublicFunction.GetVersion(serial, verInfo))
            {
                // The 6-byte serial is shown as hex. The three version bytes are printed as
                // decimal numbers joined by dots, so {1, 0, 2} shows as "1.0.2".
                strCon += "硬件序列号："+ DemoPublic.BytesToHexString (serial, 6) + "\n";
                strCon += "软件版本号：" + verInfo[0] + "." + verInfo[1] + "." + verInfo[2] + "\n";
            }
            else
            {
                strCon += "读取硬件序列号和软件版本号失败" + "\n";
            }

            byte[] uid = new byte[12];
            // The UID read is tried even when the version read failed. Both outcomes go into the
            // same message box.
            if (PublicFunction.ReadUID(uid))
            {
                strCon += "产品UID："+ DemoPublic.BytesToHexString (uid, 12);
            }
            else
            {
                strCon += "读取UID失败" + "\n";
            }

            MessageBox.Show(strCon, "产品信息");
        }

        private void BtClear_Click(object sender, EventArgs e)
        {
            // Resets the grid, the shared tag and UII lists, the counters in DemoPublic, and all
            // three text boxes.
            DataGVTags.Rows.Clear();
            DataGVTags.Refresh();
            DemoPublic.tagList.Clear();
            DemoPublic.uiiList.Clear();
            DemoPublic.CntToZero();
            //清空文本
            TbData.Text = "";
            TbTagCnt.Text = "0";
            TbShow.Text = "";
        }

        private void BtSave_Click(object sender, EventArgs e)
        {
            AddToShow("");
            // The HH format gives a 24-hour hour, so only saves in the same second get the same
            // name. The File.Exists branch then overwrites that file.
            string pathStr = Application.StartupPath.Trim() + "\\Record-" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".txt";
            StreamWriter writer;
            string strLine = "";
            // The file is written with the default encoding of StreamWriter/File.CreateText,
            // UTF-8.
            if (File.Exists(pathStr))
            {
                writer = new StreamWriter(pathStr);
            }
            else
            {
                writer = File.CreateText(pathStr);
            }

            // AllowUserToAddRows is false in the designer, so Rows holds only data rows and no
            // blank new-row placeholder reaches Value.ToString().
            for (int i = 0; i < DataGVTags.Rows.Count; i++)
            {
                //保存数据
                for (int j = 0; j < 10; j++)
                {
                    // Each cell is followed by a tab, so each saved line holds 10 tab-separated
                    // fields. The Col_Hanzi checkbox column is never written. A row whose cell
                    // Value is null throws here.
                    strLine = strLine + DataGVTags.Rows[i].Cells[j].Value.ToString() + "\t";
                }
                writer.WriteLine(strLine);
                strLine = "";
            }
            writer.Flush();
            writer.Close();
            // The path is quoted because Application.StartupPath may contain spaces.
            System.Diagnostics.Process.Start("notepad.exe", "\"" + pathStr + "\"");
        }
        #endregion

        #region 其他函数

        /// <summary>
        /// 定时刷新标签显示
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 is a Windows Forms timer whose Tick already runs on the UI thread.
            // BeginInvoke here queues ShowLoop as a later message and does not wait for it.
            DemoPublic.PublicDM.BeginInvoke(new DemoPublic.TagThread(DemoPublic.ShowLoop));
        }

        private void ChkBox_withuii_CheckedChanged(object sender, EventArgs e)
        {
            // The designer leaves TbUii enabled and the checkbox unchecked. Until the first toggle
            // the box is editable, but the handlers ignore it.
            if (ChkBox_withuii.Checked)
            {
                TbUii.Enabled = true;
            }
            else
            {
                TbUii.Enabled = false;
            }
        }


        /// <summary>
        /// 写入数据查检函数
        /// </summary>
        private void TbData_TextChanged(object sender, EventArgs e)
        {
            // Setting TbData.Text inside this handler raises TextChanged again. That pass strips
            // the spaces and regroups, which produces the same string.
            string str = TbData.Text.Trim().Replace(" ", "");
            if (RbHex.Checked)
            {
                // For example, "ab12c" becomes "AB12 C". SelectionStart moves the caret to the end
                // after each rewrite.
                str = DataCheck(str);
                TbData.Text = str;
                TbData.SelectionStart = str.Length;
            }
            else
            {
                // In Hanzi mode each character is followed by a space, so "中文" becomes "中 文 ".
                str = TbData.Text.Trim().Replace(" ", "");
                string resultStr = "";
                for (int i = 0; i < str.Length; i++)
                {
                    resultStr = resultStr + str[i] + ' ';
                }

                TbData.Text = resultStr;
                TbData.SelectionStart = resultStr.Length;
            }
        }

        /// <summary>
        /// 文本失去焦点事件
        /// 字符数不为4的倍数时，末尾补零
        /// </summary>
        private void TbData_Leave(object sender, EventArgs e)
        {
            if (RbHex.Checked)
            {
                string text = TbData.Text.Trim().Replace(" ", "");
                string resultstr = DataCheck(text);

                // Pads to a whole number of 16-bit words. For example, "AB12C" has length 5, and 5
                // % 4 = 1, so it becomes "AB12C000". The padded text has no spaces, but assigning
                // it raises TextChanged, which regroups it to "AB12 C000 ".
                if (text.Length % 4 == 1)
                {
                    resultstr = text + "000";
                }
                else if (text.Length % 4 == 2)
                {
                    resultstr = text + "00";
                }
                else if (text.Length % 4 == 3)
                {
                    resultstr = text + "0";
                }
                TbData.Text = resultstr;
                TbData.SelectionStart = resultstr.Length;
            }
        }

        /// <summary>
        /// 退格时去掉末尾空格
        /// </summary>
        private void TbData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // TextChanged always leaves a space at the end, and it would re-add a space that
            // Backspace deleted. Removing that space here first lets the normal Backspace then
            // delete the character before it. For example, "AB12 " ends as "AB1".
            if (e.KeyChar == (char)(Keys.Back)) //监听删除键
            {
                string text = TbData.Text;
                int length = text.Length;
                if (length > 0 && text.Substring(length - 1) == " ")
                {
                    text = text.Substring(0, length - 1);
                    TbData.Text = text;
                    TbData.SelectionStart = text.Length;
                }
            }
        }

        /// <summary>
        /// Uppercases the text, keeps only 0-9 and A-F, then adds a space after every fourth digit.
        /// For example, "a1-b2c3x" gives "A1B2C3" and then "A1B2 C3". Empty or all-invalid input
        /// returns "".
        /// </summary>
        private string DataCheck(string str)
        {
            string strAlready = "";
            string strResult = "";
            char[] strnum = str.ToUpper().ToCharArray();

            for (int i = 0; i < strnum.Length; i++)
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(strnum[i].ToString(), @"[0-9]")
                    || System.Text.RegularExpressions.Regex.IsMatch(strnum[i].ToString(), @"[A-F]"))
                {
                    strAlready += strnum[i];
                }
            }

            for (int i = 0; i < strAlready.Length; i++)
            {
                strResult += strAlready[i];
                if ((i + 1) % 4 == 0)
                {
                    strResult += ' ';
                }
            }
            return strResult;
        }

        //获取串口
        public void GetComList()
        {
            // In this registry key each value's data is a port name such as "COM3". If the key is
            // absent, CbCom is left as it was.
            RegistryKey keyCom = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Hardware\\DeviceMap\\SerialComm");
            if (keyCom != null)
            {
                string[] sSubKeys = keyCom.GetValueNames();
                CbCom.Items.Clear();
                foreach (string sName in sSubKeys)
                {
                    string sValue = (string)keyCom.GetValue(sName);
                    CbCom.Items.Add(sValue);
                }
            }
        }

        //信息提示
        public void AddToShow(string str)
        {
            // Each message goes on its own line, appended after the existing log.
            TbShow.AppendText(str + "\r\n");
        }

        #endregion

        private void DataGVTags_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks give RowIndex -1 and are ignored. A null UII cell throws, the
                // catch absorbs it, and TbUii is left unchanged.
                if (e.RowIndex >= 0)
                {
                    TbUii.Text = DataGVTags.Rows[e.RowIndex].Cells["Col_Uii"].Value.ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        private void RbHanzi_CheckedChanged(object sender, EventArgs e)
        {
            if (RbHanzi.Checked)
            {
                string str = TbData.Text.Trim().Replace(" ", "");
                // Converts the current hex text to characters. The Text assignment then raises
                // TbData_TextChanged, which reformats according to the radio state at that moment.
                TbData.Text = DemoPublic.UnicodeHexStringToHanzi(str);
            }
        }

        private void RbHex_CheckedChanged(object sender, EventArgs e)
        {
            if (RbHex.Checked)
            {
                string str = TbData.Text.Trim().Replace(" ", "");
                // Converts the characters back to a hex string, which TbData_TextChanged then
                // regroups in fours when RbHex is checked.
                TbData.Text = DemoPublic.HanziToUnicodeHexString(str);
            }
        }

        private void DataGVTags_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only clicks in the 汉字 checkbox column of a data row act here; clicks on other
                // cells do nothing.
                if (e.RowIndex >= 0 && e.ColumnIndex == DataGVTags.Columns["Col_Hanzi"].Index)
                {
                    // EditedFormattedValue reflects the checkbox state right after the click,
                    // before the edit is committed. A click on the 汉字 checkbox converts the USER
                    // cell in place, either to Hanzi or back to hex.
                    if ((Boolean)DataGVTags.Rows[e.RowIndex].Cells["Col_Hanzi"].EditedFormattedValue == true) 
                    {
                        // An empty USER cell is left alone. A null cell value throws, and the
                        // catch ignores it.
                        string str = DataGVTags.Rows[e.RowIndex].Cells["Col_User"].Value.ToString().Trim();
                        if (str != "")
                        {
                            DataGVTags.Rows[e.RowIndex].Cells["Col_User"].Value = DemoPublic.UnicodeHexStringToHanzi(str);
                        }
                    }
                    else
                    {
                        string str = DataGVTags.Rows[e.RowIndex].Cells["Col_User"].Value.ToString().Trim();
                        if (str != "")
                        {
                            DataGVTags.Rows[e.RowIndex].Cells["Col_User"].Value = DemoPublic.HanziToUnicodeHexString(str);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
