/*
 * Drives the main window through its controls to check the port list, connecting and
 * disconnecting, version and UID reads, clearing, saving to a text file and the data box's input
 * handling. The tests expect a reader answering on COM3 and none on COM1.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UHF_Reader.Public;
using Xunit;

/// <summary>Start, connection, version info, clear, save and data entry.</summary>
public class MainTests : UiTest
{
    [Fact]
    public void StartListsThePortsOfTheRegistry()
    {
        ComboBox com = Get<ComboBox>("CbCom");
        Assert.Contains("COM1", com.Items.Cast<object>());
        Assert.Contains("COM3", com.Items.Cast<object>());
        // The Q list index equals the Q value (index 5 gives bQ 5 in TagTests), so index 3 matches
        // the default bQ of 3.
        Assert.Equal(3, Get<ComboBox>("CbQ").SelectedIndex);
    }

    [Fact]
    public void ConnectFailsWithoutReaderAndSucceedsOnCom3()
    {
        // A failed connect leaves the button reading 连接 and the flag false; once connected, the
        // same button disconnects.
        Connect("COM1");
        Assert.Contains("连接失败", Text("TbShow"));
        Assert.Equal("连接", Text("BtConnect"));
        Assert.False(DemoPublic.Enabel_flg);

        Connect("COM3");
        Assert.Contains("连接成功", Text("TbShow"));
        Assert.True(DemoPublic.Enabel_flg);

        Click("BtConnect");
        Assert.Contains("断开成功", Text("TbShow"));
        Assert.Equal("连接", Text("BtConnect"));
        Assert.False(DemoPublic.Enabel_flg);
    }

    /// <summary>版本信息 ends in a message box; this runs what computes its text.</summary>
    [Fact]
    public void VersionInfoComesFromTheReader()
    {
        byte[] version = new byte[6], verInfo = new byte[3], uid = new byte[12];
        // Buffer sizes follow the library: a 6-byte serial, a 3-byte version and a 12-byte UID.
        // Before connecting the call fails.
        Assert.False(PublicFunction.GetVersion(version, verInfo));
        Connect();
        Assert.True(PublicFunction.GetVersion(version, verInfo));
        Assert.True(PublicFunction.ReadUID(uid));
        // These are the values the reader on COM3 is expected to return.
        Assert.Equal("20A1B2C3D4E5", DemoPublic.BytesToHexString(version, 6));
        Assert.Equal(new byte[] { 2, 1, 5 }, verInfo);
        Assert.Equal("3F2A00C1D4E5F60718293A4B", DemoPublic.BytesToHexString(uid, 12));
    }

    [Fact]
    public void ClearEmptiesAllAndTheNextInventoryStartsAtRowOne()
    {
        Connect();
        Run("BtInventory", () => Form.DataGVTags.Rows.Count == 3);
        Get<TextBox>("TbData").Text = "ABCD";
        Click("BtClear");
        // Clear must empty both tag lists and reset the shown-row count together.
        Assert.Equal(0, Form.DataGVTags.Rows.Count);
        Assert.Empty(DemoPublic.tagList);
        Assert.Empty(DemoPublic.uiiList);
        Assert.Equal("", Text("TbData"));
        Assert.Equal("0", Text("TbTagCnt"));
        Assert.Equal("", Text("TbShow"));

        Run("BtInventory", () => Form.DataGVTags.Rows.Count == 3);
        // Numbering restarts at 1 only because showCnt was reset along with the grid rows.
        Assert.Equal(1, Cell(0, "Col_Index"));
    }

    [Fact]
    public void SaveWritesOneLineARow()
    {
        Connect();
        Run("BtInventory", () => Form.DataGVTags.Rows.Count == 3);
        string[] before = Directory.GetFiles(Application.StartupPath, "Record-*.txt");
        Click("BtSave");
        string[] files = Directory.GetFiles(Application.StartupPath, "Record-*.txt");
        // A Record file left from an earlier run fails here, which is why the test deletes its
        // file right after reading it.
        Assert.Empty(before);
        string[] lines = File.ReadAllLines(Assert.Single(files));
        File.Delete(files[0]);
        Assert.Equal(3, lines.Length);
        // Fields 2 and 3 are the UII and its byte count, in ShowLoop's column order; Uii1 has 28
        // hex digits, so 14 bytes.
        string[] cells = lines[RowOf(Uii1)].Split('\t');
        Assert.Equal(11, cells.Length);
        Assert.Equal(Uii1, cells[2]);
        Assert.Equal("14", cells[3]);
    }

    [Fact]
    public void DataEntryGroupsPadsAndConverts()
    {
        TextBox data = Get<TextBox>("TbData");
        data.Text = "12ab3g45";
        // Typing keeps only hex digits, upper-cases them and groups four per word; the g is
        // dropped.
        Assert.Equal("12AB 345", data.Text);
        Raise(data, "OnLeave", EventArgs.Empty);
        // Leaving pads the last group to a full word with 0 and ends it with a space.
        Assert.Equal("12AB 3450 ", data.Text);
        Raise(data, "OnKeyPress", new KeyPressEventArgs('\b'));
        // What the text box itself then does with Backspace: it deletes the character before the caret.
        data.Text = data.Text.Remove(data.SelectionStart - 1, 1);
        Assert.Equal("12AB 345", data.Text);

        data.Text = "4E2D6587";
        Get<RadioButton>("RbHanzi").PerformClick();
        // 4E2D and 6587 are the UTF-16 codes of 中 and 文, as HanziToUnicodeHexString produces.
        Assert.Equal("中文", data.Text.Replace(" ", ""));
        Get<RadioButton>("RbHex").PerformClick();
        Assert.Equal("4E2D 6587 ", data.Text);
    }
}
