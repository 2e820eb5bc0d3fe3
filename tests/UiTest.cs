/*
 * Base for the UI tests: each test gets a fresh main window, shown and pumped so it is live, plus
 * helpers that find controls by name, click them, raise protected input events and poll the grid
 * while worker threads run. Parallel runs are turned off because all tests share DemoPublic's
 * static lists, flag and counter. Dispose stops loops, disconnects and resets that shared state.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UHF_Reader;
using UHF_Reader.Public;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens the main window as the program does and drives it through its own controls.
/// </summary>
public abstract class UiTest : IDisposable
{
    protected const string Uii1 = "3000E28068940000400A1B2C3D01";
    protected const string Uii2 = "3000E28068940000400A1B2C3D02";
    /// <summary>
    /// xUnit builds a new instance per test, so each test has its own window.
    /// </summary>
    protected readonly Main Form = new Main();

    protected UiTest()
    {
        Form.Show();
        // Pumps pending messages so the window's load-time setup has run before the test starts.
        Application.DoEvents();
    }

    protected T Get<T>(string name) where T : Control
    {
        // Searches nested containers too; a missing name throws at [0].
        return (T)Form.Controls.Find(name, true)[0];
    }

    protected string Text(string name)
    {
        return Get<Control>(name).Text;
    }

    protected void Click(string name)
    {
        Get<Button>(name).PerformClick();
        // Lets UI updates queued by the click run before the test looks.
        Application.DoEvents();
    }

    /// <summary>Raises a protected event method, as the control does on user input.</summary>
    protected static void Raise(object control, string method, EventArgs e)
    {
        // Looks up the overload that takes exactly the runtime type of e, then calls it on the
        // control.
        control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
            .Invoke(control, new object[] { e });
        Application.DoEvents();
    }

    protected void Connect(string port = "COM3")
    {
        Get<ComboBox>("CbCom").SelectedItem = port;
        Click("BtConnect");
    }

    protected void WithUii(string uii)
    {
        Get<CheckBox>("ChkBox_withuii").Checked = uii != null;
        Get<TextBox>("TbUii").Text = uii ?? "";
    }

    /// <summary>Pumps the window until the condition holds (at most 5 s).</summary>
    protected static void Until(Func<bool> condition)
    {
        Stopwatch watch = Stopwatch.StartNew();
        // Polls every 20 ms while pumping messages, so grid refreshes queued by worker threads get
        // applied; the final assert checks again, so a timeout fails the test.
        while (!condition() && watch.ElapsedMilliseconds < 5000)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        Assert.True(condition());
    }

    /// <summary>Starts a continuous button, pumps until the condition holds, then stops it.</summary>
    protected void Run(string button, Func<bool> condition)
    {
        Click(button);
        try
        {
            Until(condition);
        }
        finally
        {
            // Stopping in finally keeps a failed condition from leaving a loop thread running into
            // the next test.
            Click(button);
        }
    }

    protected object Cell(int row, string column)
    {
        return Form.DataGVTags.Rows[row].Cells[column].Value;
    }

    protected int RowOf(string uii)
    {
        for (int i = 0; i < Form.DataGVTags.Rows.Count; i++)
        {
            if ((string)Cell(i, "Col_Uii") == uii)
            {
                return i;
            }
        }
        // -1 when no row has that UII.
        return -1;
    }

    public void Dispose()
    {
        // Loops are stopped before disconnecting, then both lists and showCnt are reset together
        // so the next window starts from row 0.
        DemoPublic.LoopEnable = false;
        if (Text("BtConnect") == "断开")
        {
            Click("BtConnect");
        }
        DemoPublic.tagList.Clear();
        DemoPublic.uiiList.Clear();
        DemoPublic.CntToZero();
        Form.Dispose();
    }
}
