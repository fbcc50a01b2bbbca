/*
 * Drives DiagnosticsForm through its controls, found by name, and checks what each job leaves on
 * disk, in the service state, on the control-bus pipe and in Trace.log. The constructor deletes
 * and recreates the log folder before every test. The switch files, the Desktop zips and the
 * service are not reset, so each test sets up or removes what it relies on. Helpers show the
 * window and pump its messages, raise protected events through reflection, read the message box
 * and serve the pipe. This lets every test run with no user at the screen.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using Zalbevan;

// The tests share the log folder, the switch files, the service and the control-bus pipe.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job of the window, through DiagnosticsForm as the program creates it.
/// </summary>
public class DiagnosticsFormTests
{
    /// <summary>
    /// This is the same folder that Tracer writes Trace.log into, so TraceText reads the failures
    /// the window traced.
    /// </summary>
    private static readonly String LogDir = Tracer.GetLogFileDirectory();

    /// <summary>
    /// Each pair is a checkbox name and a switch name. The second value equals a FileOptions
    /// constant and goes through SwitchPath.
    /// </summary>
    private static readonly String[][] Switches =
    {
        new[] { "checkBoxEnableTracing", "TracingEnabled" },
        new[] { "checkBoxEnableLogging", "LoggingEnabled" },
        new[] { "checkBoxEnableVerbose", "VerboseLog" },
        new[] { "checkBoxEnableWsLogs", "WsLogs" },
        new[] { "checkBoxEnableDeviceMessages", "DeviceMessageBusTracing" },
        new[] { "checkBoxEnableTelemetryMessages", "TelemetryMessageBusTracing" },
        new[] { "checkBoxSaveDeviceImages", "SaveDeviceImages" },
    };

    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every test. The recursive
    /// delete also removes subfolders such as blobs left by earlier tests.
    /// </summary>
    public DiagnosticsFormTests()
    {
        if(Directory.Exists(LogDir))
        {
            Directory.Delete(LogDir, true);
        }
        Directory.CreateDirectory(LogDir);
    }

    [Fact]
    public void StartOpensTheWindowWithItsIcon()
    {
        // Main blocks in Application.Run until the window closes, so the check has to run from a
        // timer tick inside that loop. The tick keeps the one open DiagnosticsForm for the asserts
        // and closes it, which lets Invoke return.
        Form shown = null;
        using(var timer = new Timer { Interval = 500 })
        {
            timer.Tick += (sender, e) =>
            {
                // The timer is stopped first, so a later tick cannot run Single after the window
                // is gone.
                timer.Stop();
                shown = Application.OpenForms.OfType<DiagnosticsForm>().Single();
                shown.Close();
            };
            timer.Start();
            // The entry point takes no parameters, so it is invoked with null. This starts the
            // window the way the program does.
            typeof(DiagnosticsForm).Assembly.EntryPoint.Invoke(null, null);
        }

        Assert.Equal("Zalbevan LogFileCollector", shown.Text);
        Assert.Equal(16, shown.Icon.Width);
    }

    [Fact]
    public void ResourcesLabelCountsTheFilesDirectlyInTheLogFolderOnActivation()
    {
        using(var form = ShowForm())
        {
            // The three top-level files hold 2 + 2 + 1.5 = 5.5 MB. d.bin adds 1 MB in a subfolder,
            // which would make 6.5 MB. The expected "5 MB in 3 files" means the subfolder is not
            // counted and the total is rounded down.
            File.WriteAllBytes(Path.Combine(LogDir, "a.log"), new Byte[2 * 1024 * 1024]);
            File.WriteAllBytes(Path.Combine(LogDir, "b.log"), new Byte[2 * 1024 * 1024]);
            File.WriteAllBytes(Path.Combine(LogDir, "c.log"), new Byte[1536 * 1024]);
            Directory.CreateDirectory(Path.Combine(LogDir, "blobs"));
            File.WriteAllBytes(Path.Combine(LogDir, "blobs", "d.bin"), new Byte[1024 * 1024]);
            var label = Find<Label>(form, "label_logDirectoryContents");

            // The files were written after ShowForm, so the label changes only when Activated is
            // raised again.
            Activate(form);
            Assert.Equal("5 MB in 3 files", label.Text);

            // With the folder gone the count cannot be made, and the label must read "Not
            // possible".
            Directory.Delete(LogDir, true);
            Activate(form);
            Assert.Equal("Not possible", label.Text);
        }
    }

    [Fact]
    public void EachCheckboxShowsAndSetsItsSwitchFile()
    {
        for(var i = 0; i < Switches.Length; i++)
        {
            // Even indexes start with the file present and odd indexes without it, so the
            // checkboxes are read in both states.
            SetSwitchFile(Switches[i][1], i % 2 == 0);
        }

        using(var form = ShowForm())
        {
            for(var i = 0; i < Switches.Length; i++)
            {
                var box = Find<CheckBox>(form, Switches[i][0]);
                Assert.Equal(i % 2 == 0, box.Checked);
                // Toggling the box runs its handler at once, so the file must then exist exactly
                // when the box is checked.
                box.Checked = !box.Checked;
                Assert.Equal(box.Checked, File.Exists(SwitchPath(Switches[i][1])));
            }
        }
    }

    [Fact]
    public void SwitchFileThatCannotBeWrittenIsTraced()
    {
        SetSwitchFile("TracingEnabled", false);
        // A folder at the switch file's path makes the write fail. The finally removes that folder
        // so later tests do not meet it.
        Directory.CreateDirectory(SwitchPath("TracingEnabled"));
        try
        {
            using(var form = ShowForm())
            {
                Find<CheckBox>(form, "checkBoxEnableTracing").Checked = true;
                // No exception may escape the checkbox, and the trace entry shows that the failure
                // was caught.
                Assert.Contains("SetFileOption for fileOptions TracingEnabled", TraceText());
            }
        }
        finally
        {
            Directory.Delete(SwitchPath("TracingEnabled"));
        }
    }

    [Fact]
    public void LinkLabelThatCannotOpenTheLogFolderTracesTheFailure()
    {
        using(var form = ShowForm())
        {
            Directory.Delete(LogDir, true);
            var link = Find<LinkLabel>(form, "linkLabelLogDirectory");
            // OnLinkClicked is protected, so it is invoked by reflection. This raises LinkClicked
            // for the first link as a click would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new Object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });

            Assert.Contains("trying to open the folder " + LogDir, TraceText());
            Assert.False(form.IsDisposed);
        }
    }

    [Fact]
    public void DeleteAllLogFilesEmptiesTheLogFolder()
    {
        File.WriteAllText(Path.Combine(LogDir, "a.log"), "a");
        Directory.CreateDirectory(Path.Combine(LogDir, "blobs"));
        using(var form = ShowForm())
        {
            Find<Button>(form, "buttonDeleteAllLogFiles").PerformClick();
        }

        // GetFileSystemEntries throws on a missing folder, so this also checks that the folder
        // itself is kept.
        Assert.Empty(Directory.GetFileSystemEntries(LogDir));
    }

    [Fact]
    public void ExitClosesTheWindow()
    {
        var form = ShowForm();
        MenuItem(form, "exitToolStripMenuItem").PerformClick();
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void ServiceButtonsStartRestartAndStopTheServiceAndRereadTheSwitches()
    {
        // The switch starts off so that the restart can be seen reading it again.
        SetSwitchFile("TracingEnabled", false);
        using(var form = ShowForm())
        {
            // Stopping first puts the service in a known state. SetStatus skips Stop if the
            // service is already stopped.
            Click(form, "buttonStopZalbevan2Service");
            Assert.Equal("False", IsRunning(form));

            // The switch changes while the window is open, and the checkbox must pick it up only
            // through the restart.
            SetSwitchFile("TracingEnabled", true);
            Click(form, "buttonRestartZalbevan2Service");
            Assert.True(Find<CheckBox>(form, "checkBoxEnableTracing").Checked);
            Assert.Equal("True", IsRunning(form));

            // The service is already running, so SetStatus skips Start and only waits.
            Click(form, "buttonStartZalbevan2Service");
            Assert.Equal("True", IsRunning(form));

            Click(form, "buttonStopZalbevan2Service");
            Assert.Equal("False", IsRunning(form));
            // The log folder was cleared by the constructor, so an empty trace means no service
            // call failed in this test.
            Assert.Equal("", TraceText());
        }
    }

    [Fact]
    public void ConfigUIButtonsSendOpenAndCloseToTheControlBus()
    {
        using(var form = ShowForm())
        {
            // The server runs on another thread because the click blocks this one. The client
            // waits up to 2000 ms for a server, which gives the task time to create it.
            var received = Task.Run(ReceiveRequest);
            Click(form, "buttonStartConfigUI");
            Assert.Equal("OpenConfigurationWindow DeviceManagement", received.Result);

            received = Task.Run(ReceiveRequest);
            Click(form, "buttonStopConfigUI");
            Assert.Equal("CloseConfigurationWindow DeviceManagement", received.Result);
        }
    }

    [Fact]
    public void ConfigUIWithoutTheServiceIsTraced()
    {
        using(var form = ShowForm())
        {
            // Nothing serves the pipe here, so Connect times out and the trace names the request.
            Click(form, "buttonStartConfigUI");
            Assert.Contains("OpenConfigurationWindow DeviceManagement", TraceText());
            Assert.False(form.IsDisposed);
        }
    }

    [Fact]
    public void CollectLogsZipsTheLogFolderOntoTheDesktop()
    {
        File.WriteAllText(Path.Combine(LogDir, "a.log"), "a");
        File.WriteAllText(Path.Combine(LogDir, "b.log"), "b");
        // The zips already on the Desktop are taken first, so the new zip is found as the
        // difference.
        var before = DesktopZips();

        String message;
        using(var form = ShowForm())
        {
            message = ClickAndReadMessage(MenuItem(form, "collectLogsToolStripMenuItem"));
        }

        var zipPath = DesktopZips().Except(before).Single();
        Assert.Contains(zipPath, message);
        using(var zip = ZipFile.OpenRead(zipPath))
        {
            // Entry names are relative to the log folder. They are sorted because the order inside
            // the zip is not asserted.
            Assert.Equal(new[] { "a.log", "b.log" }, zip.Entries.Select(entry => entry.FullName).OrderBy(name => name));
        }
        File.Delete(zipPath);
    }

    [Fact]
    public void CollectLogsWithoutALogFolderSaysSoAndLeavesNoZip()
    {
        var before = DesktopZips();
        String message;
        using(var form = ShowForm())
        {
            // The folder is deleted after the window opens. PackLogFiles checks for it before
            // zipping, so no empty zip is written.
            Directory.Delete(LogDir, true);
            message = ClickAndReadMessage(MenuItem(form, "collectLogsToolStripMenuItem"));
        }

        Assert.Contains("does not exist", message);
        // Tracer.Trace creates the folder again, so the failure can be read back.
        Assert.Contains("Collecting the log files failed", TraceText());
        Assert.Empty(DesktopZips().Except(before));
    }

    [Fact]
    public void SaveScreenshotPutsAPngOfTheScreenIntoTheLogFolder()
    {
        using(var form = ShowForm())
        {
            MenuItem(form, "createScreenshotToolStripMenuItem").PerformClick();
            using(var image = System.Drawing.Image.FromFile(Directory.GetFiles(LogDir, "*.png").Single()))
            {
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, image.Size);
            }

            Activate(form);
            // The single PNG is expected to be below 1 MB, so it rounds down to 0 MB.
            Assert.Equal("0 MB in 1 files", Find<Label>(form, "label_logDirectoryContents").Text);
        }
    }

    private static DiagnosticsForm ShowForm()
    {
        var form = new DiagnosticsForm();
        form.Show();
        // This processes the messages queued by Show, so the handlers that showing the window
        // raises have run before the test touches controls.
        Application.DoEvents();
        return form;
    }

    private static T Find<T>(Form form, String name)
        where T : Control
    {
        // Controls.Find searches nested containers too. Single fails if the name is missing or
        // used twice.
        return (T)form.Controls.Find(name, true).Single();
    }

    private static void Click(Form form, String buttonName)
    {
        Find<Button>(form, buttonName).PerformClick();
    }

    private static String IsRunning(Form form)
    {
        Click(form, "buttonIsZalbevan2ServiceRunning");
        // The text box holds the result of the query as "True" or "False".
        return Find<TextBox>(form, "textBoxServiceIsRunning").Text;
    }

    private static ToolStripItem MenuItem(Form form, String name)
    {
        return ((ToolStripMenuItem)form.MainMenuStrip.Items["fileToolStripMenuItem"]).DropDownItems[name];
    }

    /// <summary>
    /// Raises Activated as the window manager does when the window regains focus.
    /// </summary>
    private static void Activate(Form form)
    {
        // The test window does not regain focus by itself, so Activated is raised directly.
        typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new Object[] { EventArgs.Empty });
    }

    /// <summary>
    /// Clicks the item and returns the text of the message box it shows, closing the box (mono's
    /// message box is a form that keeps its text in msgbox_text).
    /// </summary>
    private static String ClickAndReadMessage(ToolStripItem item)
    {
        String message = null;
        using(var timer = new Timer { Interval = 200 })
        {
            timer.Tick += (sender, e) =>
            {
                // The click blocks in the message box's modal loop, but the timer still ticks
                // there. If no box ever appears, message stays null.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "MessageBoxForm");
                if(box != null)
                {
                    timer.Stop();
                    message = (String)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            item.PerformClick();
        }
        return message;
    }

    private static String ReceiveRequest()
    {
        // This uses the same pipe name as ControlBusClient. It takes one connection and reads one
        // line.
        using(var server = new NamedPipeServerStream("ZalbevanDevService.ControlBus", PipeDirection.In))
        {
            server.WaitForConnection();
            using(var reader = new StreamReader(server))
            {
                return reader.ReadLine();
            }
        }
    }

    private static String[] DesktopZips()
    {
        var desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        // The folder is created so that GetFiles does not throw where there is no Desktop folder.
        Directory.CreateDirectory(desktop);
        return Directory.GetFiles(desktop, "*.zip");
    }

    private static String SwitchPath(String option)
    {
        // This builds the same path the FileOptions summary describes: the prefix plus the name,
        // in the common application data folder.
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZalbevanDevService" + option);
    }

    private static void SetSwitchFile(String option, Boolean on)
    {
        if(on)
        {
            File.WriteAllBytes(SwitchPath(option), new Byte[0]);
        }
        else
        {
            File.Delete(SwitchPath(option));
        }
    }

    private static String TraceText()
    {
        var traceFile = Path.Combine(LogDir, "Trace.log");
        // A missing Trace.log reads as "", which the tests take to mean nothing was traced.
        return File.Exists(traceFile) ? File.ReadAllText(traceFile) : "";
    }
}
