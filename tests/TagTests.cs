/*
 * Checks continuous inventory, TID and USER reads with and without a named UII, EPC and USER
 * writes, grid clicks and the power dialog, with the reader on COM3 expected to hold three tags.
 * Each continuous button is started and stopped through Run, and results are read back from the
 * grid cells that ShowLoop fills.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using UHF_Reader;
using UHF_Reader.Public;
using Xunit;

/// <summary>Inventory, reads, writes, the tag grid and the parameter panel.</summary>
public class TagTests : UiTest
{
    /// <summary>
    /// PC 3000 gives 6 EPC words by UiiLength, so 14 bytes, matching its 28 hex digits.
    /// </summary>
    private const string Uii3 = "3000E28068940000400A1B2C3D03";

    [Fact]
    public void InventoryShowsEachTagOnceAndCountsItsAnswers()
    {
        Connect();
        Get<ComboBox>("CbQ").SelectedIndex = 5;
        // Waiting until one tag has answered more than twice checks that repeated answers raise
        // cnt rather than add rows.
        Run("BtInventory", () => Form.DataGVTags.Rows.Count == 3 && (int)Cell(2, "Col_Cnt") > 2);
        Assert.Equal(5, DemoPublic.bQ);
        Assert.Equal(3, Form.DataGVTags.Rows.Count);
        Assert.Equal("3", Text("TbTagCnt"));
        Assert.Equal(14, Cell(RowOf(Uii3), "Col_UiiLen"));
        // Run's second click stops the loop, after which the button label and message switch back.
        Assert.Contains("盘点标签已关闭", Text("TbShow"));
        Assert.Equal("盘点标签", Text("BtInventory"));
    }

    [Fact]
    public void ReadWithUiiFillsThatRowOrItsErrorCode()
    {
        Connect();
        WithUii(Uii2);
        // With a named UII only that tag's row appears; the TID is 12 bytes.
        Run("BtReadTid", () => RowOf(Uii2) >= 0 && (string)Cell(RowOf(Uii2), "Col_Tid") != "");
        Assert.Equal(1, Form.DataGVTags.Rows.Count);
        Assert.Equal("E2806894200050112233AA02", Cell(0, "Col_Tid"));
        Assert.Equal(12, Cell(0, "Col_TidLen"));

        string unknown = "3000FFFF0000000000000000FFFF";
        WithUii(unknown);
        // No tag has this UII, yet a row appears: UiiLength gives 14 bytes from its PC, so
        // SetTagData records the failure with error 02 and leaves USER empty.
        Run("BtReadUser", () => RowOf(unknown) >= 0);
        Assert.Equal("02", Cell(RowOf(unknown), "Col_Err"));
        Assert.Equal("", Cell(RowOf(unknown), "Col_User"));
        // A UII with a non-hex character is refused before any read (Main shows "UII请输入16进制的数据").
        Assert.False(DemoPublic.CheckDigit("3000E2G0"));
        Assert.False(DemoPublic.CheckDigit(""));
    }

    [Fact]
    public void ReadWithoutUiiTakesTheTagsOnTheReaderInTurn()
    {
        Connect();
        WithUii(null);
        // Without a UII each read returns whichever tag answered, so all three rows fill over
        // time.
        Run("BtReadUser", () => Form.DataGVTags.Rows.Count == 3);
        Assert.Equal("11112222333344445555666677778888999900001111222233334444AAAABBBB", Cell(RowOf(Uii2), "Col_User"));
        // len 0 reads the whole bank: 32 bytes, which is 16 words or 64 hex digits.
        Assert.Equal(32, Cell(RowOf(Uii2), "Col_UserLen"));
        Assert.Contains("读取USER已关闭", Text("TbShow"));
    }

    [Fact]
    public void WriteEpcChangesTheNamedTagOrTheTagOnTheReader()
    {
        Connect();
        WithUii(Uii2);
        Get<TextBox>("TbData").Text = "11112222";
        Click("BtWriteEPC");
        Assert.Contains("指定标签写入EPC成功", Text("TbShow"));

        WithUii(null);
        Get<TextBox>("TbData").Text = "AAAA";
        Click("BtWriteEPC");
        Assert.Contains("不指定标签写入EPC成功", Text("TbShow"));

        Run("BtInventory", () => Form.DataGVTags.Rows.Count == 3);
        // The new UIIs carry new PC words: 1000 gives 2 words, so 6 bytes, and 0800 gives 1 word.
        Assert.True(RowOf("100011112222") >= 0);
        Assert.True(RowOf("0800AAAA") >= 0);
        Assert.Equal(6, Cell(RowOf("100011112222"), "Col_UiiLen"));
    }

    [Fact]
    public void WriteUserInHanziIsReadBackAndThePastEndWriteFails()
    {
        Connect();
        WithUii(Uii3);
        Get<RadioButton>("RbHanzi").PerformClick();
        Get<TextBox>("TbData").Text = "中文";
        // The Hanzi text is sent as its hex codes 4E2D6587: 2 words, so WriteDataThread records 4
        // bytes.
        Run("BtWriteData", () => RowOf(Uii3) >= 0 && (string)Cell(0, "Col_User") == "4E2D6587");
        Assert.Equal(4, Cell(0, "Col_UserLen"));
        // Clear empties the grid so the read below fills row 0 anew.
        Click("BtClear");

        Run("BtReadUser", () => RowOf(Uii3) >= 0);
        // Reading the whole bank returns the written words followed by the rest of the 32 bytes.
        Assert.StartsWith("4E2D65870000", (string)Cell(0, "Col_User"));
        Assert.Equal(32, Cell(0, "Col_UserLen"));

        // 17 words do not fit the 16-word USER bank.
        Get<RadioButton>("RbHex").PerformClick();
        Get<TextBox>("TbData").Text = string.Concat(Enumerable.Repeat("ABCD", 17));
        // A failed write only sets the error, so USER keeps the earlier value.
        Run("BtWriteData", () => (string)Cell(0, "Col_Err") == "03");
        Assert.StartsWith("4E2D6587", (string)Cell(0, "Col_User"));
    }

    [Fact]
    public void GridRowClickCopiesUiiAndHanziCellConvertsUser()
    {
        Connect();
        WithUii(Uii3);
        Get<TextBox>("TbData").Text = "4E2D6587";
        Run("BtWriteData", () => RowOf(Uii3) >= 0);
        WithUii(null);
        DataGridView grid = Form.DataGVTags;

        // A cell click on row 0 copies its UII into the UII box.
        Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
        Assert.Equal(Uii3, Text("TbUii"));
        // A click on another cell's content leaves USER as it is.
        Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(6, 0));
        Assert.Equal("4E2D6587", Cell(0, "Col_User"));

        // Column 10 holds Col_Hanzi; a content click there redraws USER as Hanzi or hex according
        // to the box.
        grid.Rows[0].Cells["Col_Hanzi"].Value = true;
        Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(10, 0));
        Assert.Equal("中文", Cell(0, "Col_User"));
        grid.Rows[0].Cells["Col_Hanzi"].Value = false;
        Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(10, 0));
        Assert.Equal("4E2D6587", Cell(0, "Col_User"));
    }

    [Fact]
    public void SettingsReadsAndSetsThePower()
    {
        Connect();
        Click("BtConfigure");
        // BtConfigure opens the dialog as a separate form, found through the open forms list;
        // disposing it in finally keeps it out of later tests.
        Settings settings = Application.OpenForms.OfType<Settings>().Single();
        try
        {
            NumericUpDown power = (NumericUpDown)settings.Controls.Find("NudPower", true)[0];
            ((Button)settings.Controls.Find("BtGetPower", true)[0]).PerformClick();
            // 26 is the power the reader is expected to report first; setting 20, zeroing the box
            // and reading again shows the set took effect.
            Assert.Equal(26, power.Value);
            power.Value = 20;
            ((Button)settings.Controls.Find("BtSetPower", true)[0]).PerformClick();
            Assert.Equal("设置功率成功", settings.Controls.Find("LbShow", true)[0].Text);
            power.Value = 0;
            ((Button)settings.Controls.Find("BtGetPower", true)[0]).PerformClick();
            Assert.Equal(20, power.Value);
        }
        finally
        {
            settings.Dispose();
        }
    }
}
