/*
 * Lets the user read the reader's RF output power into the box and write the box's value back,
 * reporting each outcome in the status label.
 */
using System;
using System.Windows.Forms;

using UHF_Reader.Public;

namespace UHF_Reader
{
    public partial class Settings : Form
    {
        public Settings()
        {
            InitializeComponent();
        }

        #region 功率设置
        /// <summary>
        /// 读取射频输出功率
        /// </summary>
        private void BtGetPower_Click(object sender, EventArgs e)
        {
            byte[] power = new byte[1];
            if (PublicFunction.GetPower(power))
            {
                // A value above the box's Maximum of 30 would make this assignment throw
                // ArgumentOutOfRangeException.
                NudPower.Value = power[0];
                LbShow.Text = "读取功率成功";
            }
            else
            {
                LbShow.Text = "读取功率失败";
            }
        }

        /// <summary>
        /// 设置射频输出功率
        /// </summary>
        private void BtSetPower_Click(object sender, EventArgs e)
        {
            // The box keeps the value within 0 to 30, so the cast to byte cannot overflow.
            if (PublicFunction.SetPower((byte)NudPower.Value))
            {
                LbShow.Text = "设置功率成功";
            }
            else
            {
                LbShow.Text = "设置功率失败";
            }
        }
        #endregion
    }
}
