/*
 * Shows how much space the log folder uses, turns service switches on and off, and passes button
 * and menu clicks to service and log helpers. Each switch is an empty marker file in the common
 * application data folder, and the switch counts as on when its file exists. On load,
 * ReadFileOptions sets every checkbox from those files and then runs RefreshStats; RefreshStats
 * also runs each time the window is activated. Ticking a checkbox creates its marker file through
 * SetFileOption, and clearing it deletes the file. Start, stop and restart of the service each
 * re-read the switches afterwards, so the checkboxes match the files again.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Zalbevan;
using Zalbevan.Service;

using FileOptions = Zalbevan.FileOptions;

internal class DiagnosticsForm : ZalbevanForm
{
    /// <summary>
    /// This folder is counted by RefreshStats, opened by the link label and emptied by the delete
    /// button.
    /// </summary>
    private readonly String logDir = Tracer.GetLogFileDirectory();
    private readonly String blobsDir = Path.Combine(Tracer.GetLogFileDirectory(), "blobs");

    /// <summary>
    /// Each switch's state as last read by ReadFileOptions; the checkbox handlers do not update
    /// these copies, and the device, telemetry and image switches have none.
    /// </summary>
    private Boolean fileOption_tracing;
    private Boolean fileOption_logging;
    private Boolean fileOption_verbose;
    private Boolean fileOption_wsLogs;

    #region Form_Boilerplate
    public DiagnosticsForm()
        : base()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Load runs once, before the form is first shown.
    /// </summary>
    private void MainForm_Load(Object sender, EventArgs e)
    {
        this.ReadFileOptions();
    }

    /// <summary>
    /// Activated fires every time the window regains focus, so the folder figures are re-counted
    /// after actions such as deleting the logs or switching back from Explorer.
    /// </summary>
    private void MainForm_Activated(object sender, EventArgs e)
    {
        this.RefreshStats();
    }

    private void collectLogsToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        CrashForm.PackLogFiles(showUserMessages: true);
    }

    private void createScreenshotToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        var fileCollector = new LogFileCollector(null);
        fileCollector.SaveScreenshot();
    }

    private void exitToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        this.Close();
    }
    #endregion

    #region Form_Stats
    private void RefreshStats()
    {
        // Counts only the files directly in the folder, because GetFiles is called without a
        // search option. Example: three files totalling 5,767,168 bytes give 5.5 MB, and the cast
        // truncates this to "5 MB in 3 files". An empty folder gives "0 MB in 0 files".
        void DirectoryStats(String path, Label label)
        {
            if(!Directory.Exists(path))
            {
                label.Text = "Not possible";
                return;
            }

            var fileCount = 0;
            // The running total is a float, so dividing by 1,048,576 keeps the fraction until the
            // Int32 cast drops it.
            var totalBytes = 0f;
            var fileInfos = new DirectoryInfo(path).GetFiles();
            foreach(var fileInfo in fileInfos)
            {
                totalBytes += fileInfo.Length;
                fileCount++;
            }

            totalBytes = totalBytes / (1024 * 1024);

            label.Text = $"{(Int32)totalBytes} MB in {fileCount} files";
        }

        // Only the log folder is reported, into the label in the Resources group.
        DirectoryStats(this.logDir, this.label_logDirectoryContents);
    }
    #endregion

    #region Form_Options
    private void ReadFileOptions()
    {
        // Setting Checked raises CheckedChanged whenever the value changes, so each line here also
        // calls SetFileOption with the value just read, writing back the state the file already
        // has.
        this.fileOption_tracing = this.checkBoxEnableTracing.Checked = this.GetFileOption(FileOptions.TracingEnabled);
        this.fileOption_logging = this.checkBoxEnableLogging.Checked = this.GetFileOption(FileOptions.LoggingEnabled);
        this.fileOption_verbose = this.checkBoxEnableVerbose.Checked = this.GetFileOption(FileOptions.VerboseLog);
        this.fileOption_wsLogs = this.checkBoxEnableWsLogs.Checked = this.GetFileOption(FileOptions.WsLogs);
        this.checkBoxEnableDeviceMessages.Checked = this.GetFileOption(FileOptions.DeviceMessageBusTracing);

        this.checkBoxEnableTelemetryMessages.Checked = this.GetFileOption(FileOptions.TelemetryMessageBusTracing);
        this.checkBoxSaveDeviceImages.Checked = this.GetFileOption(FileOptions.SaveDeviceImages);

        // Refreshes the folder figures too, so the service buttons that call this method also
        // update the size label.
        this.RefreshStats();
    }

    private void checkBoxEnableTracing_CheckedChanged(Object sender, EventArgs e)
    {
        this.SetFileOption(FileOptions.TracingEnabled, this.checkBoxEnableTracing.Checked);
    }

    private void checkBoxEnableLogging_CheckedChanged(Object sender, EventArgs e)
    {
        this.SetFileOption(FileOptions.LoggingEnabled, this.checkBoxEnableLogging.Checked);
    }

    private void checkBoxEnableVerbose_CheckedChanged(Object sender, EventArgs e)
    {
        this.SetFileOption(FileOptions.VerboseLog, this.checkBoxEnableVerbose.Checked);
    }

    private void checkBoxEnableWsLogs_CheckedChanged(Object sender, EventArgs e)
    {
        this.SetFileOption(FileOptions.WsLogs, this.checkBoxEnableWsLogs.Checked);
    }

    private void checkBoxEnableDeviceMessages_CheckedChanged(Object sender, EventArgs e)
    {
        this.SetFileOption(FileOptions.DeviceMessageBusTracing, this.checkBoxEnableDeviceMessages.Checked);
    }

    private void checkBoxEnableTelemetryMessages_CheckedChanged(Object sender, EventArgs e)
    {
        this.SetFileOption(FileOptions.TelemetryMessageBusTracing, this.checkBoxEnableTelemetryMessages.Checked);
    }

    private void checkBoxSaveDeviceImages_CheckedChanged(Object sender, EventArgs e)
    {
        this.SetFileOption(FileOptions.SaveDeviceImages, this.checkBoxSaveDeviceImages.Checked);
    }

    /// <summary>
    /// The option name is joined to "ZalbevanDevService" with no separator, so each switch is a
    /// single file directly under the common application data folder, named that prefix followed by
    /// the option name.
    /// </summary>
    private String GetFileOptionPath(String optionName)
    {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZalbevanDevService" + optionName);
    }

    /// <summary>
    /// Only the file's existence matters; its content is never read, and a missing folder simply
    /// reads as off.
    /// </summary>
    private Boolean GetFileOption(String optionName)
    {
        var filePath = this.GetFileOptionPath(optionName);
        return File.Exists(filePath);
    }

    /// <summary>
    /// Errors are traced and swallowed, so a checkbox can show a state the disk does not have until
    /// the next ReadFileOptions call.
    /// </summary>
    private void SetFileOption(String optionName, Boolean value)
    {
        try
        {
            var filePath = this.GetFileOptionPath(optionName);
            if(value)
            {
                IoHelpers.CreateEmptyFile(filePath);
            }
            else
            {
                IoHelpers.DeleteFile(filePath);
            }
        }
        catch(Exception ex)
        {
            Tracer.Trace(ex, $"Unexpected exception in SetFileOption for fileOptions {optionName}");
        }
    }
    #endregion

    #region Form_Events
    private void linkLabelLogDirectory_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
    {
        this.OpenDirectory(this.logDir);
    }

    private void OpenDirectory(String path)
    {
        try
        {
            // UseShellExecute must be true so the shell opens the folder path; with the .NET
            // default of false, starting a folder path as a process fails.
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }
        catch(Exception ex)
        {
            Tracer.Trace(ex, "Received unexpected exception when trying to open the folder " + path);
        }
    }

    private void buttonDeleteAllLogFiles_Click(Object sender, EventArgs e)
    {
        // The size label is not refreshed here; it updates on the next activation or
        // ReadFileOptions call.
        IoHelpers.ClearDirectory(this.logDir);
    }

    private void buttonStartZalbevan2Service_Click(Object sender, EventArgs e)
    {
        // Re-reads the switches after the call returns, in case the service changed any marker
        // files.
        ZalbevanTool.StartService(WhoContacts.App);
        this.ReadFileOptions();
    }

    private void buttonStopZalbevan2Service_Click(Object sender, EventArgs e)
    {
        ZalbevanTool.StopService();
        this.ReadFileOptions();
    }

    private void buttonRestartZalbevan2Service_Click(Object sender, EventArgs e)
    {
        ZalbevanTool.RestartService();
        this.ReadFileOptions();
    }

    private void buttonIsZalbevan2ServiceRunning_Click(Object sender, EventArgs e)
    {
        // The bool is shown as the text "True" or "False".
        this.textBoxServiceIsRunning.Text = ZalbevanTool.IsServiceRunning().ToString();
    }

    private void buttonStartConfigUI_Click(Object sender, EventArgs e)
    {
        // Open and close both name the DeviceManagement window type, so the stop button closes the
        // same window the start button opens.
        ControlBusClient.OpenConfigurationWindow(ConfigurationWindowType.DeviceManagement);
    }

    private void buttonStopConfigUI_Click(Object sender, EventArgs e)
    {
        ControlBusClient.CloseConfigurationWindow(ConfigurationWindowType.DeviceManagement);
    }
    #endregion

    #region Form_BoilerPlate

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(Boolean disposing)
    {
        // components is only disposed when it was created; InitializeComponent never assigns it,
        // so this branch only runs if other code fills it.
        if(disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticsForm));
        this.label_logDirectoryContents = new System.Windows.Forms.Label();
        this.checkBoxEnableTracing = new System.Windows.Forms.CheckBox();
        this.linkLabelLogDirectory = new System.Windows.Forms.LinkLabel();
        this.checkBoxEnableWsLogs = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableLogging = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableVerbose = new System.Windows.Forms.CheckBox();
        this.label_SpaceWarning = new System.Windows.Forms.Label();
        this.groupBox_LogFileSettings = new System.Windows.Forms.GroupBox();
        this.buttonStopConfigUI = new System.Windows.Forms.Button();
        this.buttonStartConfigUI = new System.Windows.Forms.Button();
        this.groupBox_ConfigUIControl = new System.Windows.Forms.GroupBox();
        this.checkBoxEnableDeviceMessages = new System.Windows.Forms.CheckBox();
        this.checkBoxEnableTelemetryMessages = new System.Windows.Forms.CheckBox();
        this.checkBoxSaveDeviceImages = new System.Windows.Forms.CheckBox();
        this.groupBox_ServiceControls = new System.Windows.Forms.GroupBox();
        this.textBoxServiceIsRunning = new System.Windows.Forms.TextBox();
        this.buttonIsZalbevan2ServiceRunning = new System.Windows.Forms.Button();
        this.buttonStopZalbevan2Service = new System.Windows.Forms.Button();
        this.buttonRestartZalbevan2Service = new System.Windows.Forms.Button();
        this.buttonStartZalbevan2Service = new System.Windows.Forms.Button();
        this.menuStrip1 = new System.Windows.Forms.MenuStrip();
        this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.collectLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.createScreenshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.statusStrip1 = new System.Windows.Forms.StatusStrip();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.groupBoxResources = new System.Windows.Forms.GroupBox();
        this.buttonDeleteAllLogFiles = new System.Windows.Forms.Button();
        this.groupBox_LogFileSettings.SuspendLayout();
        this.groupBox_ConfigUIControl.SuspendLayout();
        this.groupBox_ServiceControls.SuspendLayout();
        this.menuStrip1.SuspendLayout();
        this.tabControl1.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.groupBoxResources.SuspendLayout();
        this.SuspendLayout();
        // 
        // label_logDirectoryContents
        // 
        this.label_logDirectoryContents.AutoSize = true;
        this.label_logDirectoryContents.Location = new System.Drawing.Point(57, 58);
        this.label_logDirectoryContents.Name = "label_logDirectoryContents";
        this.label_logDirectoryContents.Size = new System.Drawing.Size(41, 49);
        this.label_logDirectoryContents.TabIndex = 4;
        this.label_logDirectoryContents.Text = "text";
        // 
        // checkBoxEnableTracing
        // 
        this.checkBoxEnableTracing.AutoSize = true;
        this.checkBoxEnableTracing.Location = new System.Drawing.Point(41, 50);
        this.checkBoxEnableTracing.Name = "checkBoxEnableTracing";
        this.checkBoxEnableTracing.Size = new System.Drawing.Size(51, 31);
        this.checkBoxEnableTracing.TabIndex = 0;
        this.checkBoxEnableTracing.Text = "LON";
        this.checkBoxEnableTracing.UseVisualStyleBackColor = true;
        this.checkBoxEnableTracing.CheckedChanged += new System.EventHandler(this.checkBoxEnableTracing_CheckedChanged);
        // 
        // linkLabelLogDirectory
        // 
        this.linkLabelLogDirectory.AutoSize = true;
        this.linkLabelLogDirectory.Location = new System.Drawing.Point(46, 47);
        this.linkLabelLogDirectory.Name = "linkLabelLogDirectory";
        this.linkLabelLogDirectory.Size = new System.Drawing.Size(48, 49);
        this.linkLabelLogDirectory.TabIndex = 4;
        this.linkLabelLogDirectory.TabStop = true;
        this.linkLabelLogDirectory.Text = "text";
        this.linkLabelLogDirectory.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLogDirectory_LinkClicked);
        // 
        // checkBoxEnableWsLogs
        // 
        this.checkBoxEnableWsLogs.AutoSize = true;
        this.checkBoxEnableWsLogs.Location = new System.Drawing.Point(125, 50);
        this.checkBoxEnableWsLogs.Name = "checkBoxEnableWsLogs";
        this.checkBoxEnableWsLogs.Size = new System.Drawing.Size(45, 31);
        this.checkBoxEnableWsLogs.TabIndex = 2;
        this.checkBoxEnableWsLogs.Text = "WSS";
        this.checkBoxEnableWsLogs.UseVisualStyleBackColor = true;
        this.checkBoxEnableWsLogs.CheckedChanged += new System.EventHandler(this.checkBoxEnableWsLogs_CheckedChanged);
        // 
        // checkBoxEnableLogging
        // 
        this.checkBoxEnableLogging.AutoSize = true;
        this.checkBoxEnableLogging.Location = new System.Drawing.Point(17, 55);
        this.checkBoxEnableLogging.Name = "checkBoxEnableLogging";
        this.checkBoxEnableLogging.Size = new System.Drawing.Size(56, 31);
        this.checkBoxEnableLogging.TabIndex = 1;
        this.checkBoxEnableLogging.Text = "LOG";
        this.checkBoxEnableLogging.UseVisualStyleBackColor = true;
        this.checkBoxEnableLogging.CheckedChanged += new System.EventHandler(this.checkBoxEnableLogging_CheckedChanged);
        // 
        // checkBoxEnableVerbose
        // 
        this.checkBoxEnableVerbose.AutoSize = true;
        this.checkBoxEnableVerbose.Location = new System.Drawing.Point(41, 42);
        this.checkBoxEnableVerbose.Name = "checkBoxEnableVerbose";
        this.checkBoxEnableVerbose.Size = new System.Drawing.Size(43, 31);
        this.checkBoxEnableVerbose.TabIndex = 44;
        this.checkBoxEnableVerbose.Text = "VED";
        this.checkBoxEnableVerbose.UseVisualStyleBackColor = true;
        this.checkBoxEnableVerbose.CheckedChanged += new System.EventHandler(this.checkBoxEnableVerbose_CheckedChanged);
        // 
        // label_SpaceWarning
        // 
        this.label_SpaceWarning.AutoSize = true;
        this.label_SpaceWarning.ForeColor = System.Drawing.Color.Red;
        this.label_SpaceWarning.Location = new System.Drawing.Point(52, 59);
        this.label_SpaceWarning.Name = "label_SpaceWarning";
        this.label_SpaceWarning.Size = new System.Drawing.Size(60, 49);
        this.label_SpaceWarning.TabIndex = 2;
        this.label_SpaceWarning.Text = "text";
        // 
        // groupBox_LogFileSettings
        // 
        this.groupBox_LogFileSettings.Controls.Add(this.checkBoxEnableVerbose);
        this.groupBox_LogFileSettings.Controls.Add(this.checkBoxSaveDeviceImages);
        this.groupBox_LogFileSettings.Controls.Add(this.checkBoxEnableTelemetryMessages);
        this.groupBox_LogFileSettings.Controls.Add(this.checkBoxEnableDeviceMessages);
        this.groupBox_LogFileSettings.Controls.Add(this.checkBoxEnableWsLogs);
        this.groupBox_LogFileSettings.Controls.Add(this.checkBoxEnableTracing);
        this.groupBox_LogFileSettings.Controls.Add(this.checkBoxEnableLogging);
        this.groupBox_LogFileSettings.Controls.Add(this.label_SpaceWarning);
        this.groupBox_LogFileSettings.Location = new System.Drawing.Point(37, 38);
        this.groupBox_LogFileSettings.Name = "groupBox_LogFileSettings";
        this.groupBox_LogFileSettings.Size = new System.Drawing.Size(482, 191);
        this.groupBox_LogFileSettings.TabIndex = 35;
        this.groupBox_LogFileSettings.TabStop = false;
        this.groupBox_LogFileSettings.Text = "LogFile settings and controls";
        // 
        // buttonStopConfigUI
        // 
        this.buttonStopConfigUI.Location = new System.Drawing.Point(86, 32);
        this.buttonStopConfigUI.Name = "buttonStopConfigUI";
        this.buttonStopConfigUI.Size = new System.Drawing.Size(59, 34);
        this.buttonStopConfigUI.TabIndex = 35;
        this.buttonStopConfigUI.Text = "Stop ConfigUI";
        this.buttonStopConfigUI.UseVisualStyleBackColor = true;
        this.buttonStopConfigUI.Click += new System.EventHandler(this.buttonStopConfigUI_Click);
        // 
        // buttonStartConfigUI
        // 
        this.buttonStartConfigUI.Location = new System.Drawing.Point(31, 32);
        this.buttonStartConfigUI.Name = "buttonStartConfigUI";
        this.buttonStartConfigUI.Size = new System.Drawing.Size(49, 34);
        this.buttonStartConfigUI.TabIndex = 35;
        this.buttonStartConfigUI.Text = "Start ConfigUI";
        this.buttonStartConfigUI.UseVisualStyleBackColor = true;
        this.buttonStartConfigUI.Click += new System.EventHandler(this.buttonStartConfigUI_Click);
        // 
        // groupBox_ConfigUIControl
        // 
        this.groupBox_ConfigUIControl.Controls.Add(this.buttonStartConfigUI);
        this.groupBox_ConfigUIControl.Controls.Add(this.buttonStopConfigUI);
        this.groupBox_ConfigUIControl.Location = new System.Drawing.Point(511, 202);
        this.groupBox_ConfigUIControl.Name = "groupBox_ConfigUIControl";
        this.groupBox_ConfigUIControl.Size = new System.Drawing.Size(154, 78);
        this.groupBox_ConfigUIControl.TabIndex = 35;
        this.groupBox_ConfigUIControl.TabStop = false;
        this.groupBox_ConfigUIControl.Text = "ConfigUI control";
        // 
        // checkBoxEnableDeviceMessages
        // 
        this.checkBoxEnableDeviceMessages.AutoSize = true;
        this.checkBoxEnableDeviceMessages.Location = new System.Drawing.Point(17, 73);
        this.checkBoxEnableDeviceMessages.Name = "checkBoxEnableDeviceMessages";
        this.checkBoxEnableDeviceMessages.Size = new System.Drawing.Size(74, 31);
        this.checkBoxEnableDeviceMessages.TabIndex = 2;
        this.checkBoxEnableDeviceMessages.Text = "DBUT";
        this.checkBoxEnableDeviceMessages.UseVisualStyleBackColor = true;
        this.checkBoxEnableDeviceMessages.CheckedChanged += new System.EventHandler(this.checkBoxEnableDeviceMessages_CheckedChanged);
        // 
        // checkBoxEnableTelemetryMessages
        // 
        this.checkBoxEnableTelemetryMessages.AutoSize = true;
        this.checkBoxEnableTelemetryMessages.Location = new System.Drawing.Point(17, 75);
        this.checkBoxEnableTelemetryMessages.Name = "checkBoxEnableTelemetryMessages";
        this.checkBoxEnableTelemetryMessages.Size = new System.Drawing.Size(76, 31);
        this.checkBoxEnableTelemetryMessages.TabIndex = 2;
        this.checkBoxEnableTelemetryMessages.Text = "TBUT";
        this.checkBoxEnableTelemetryMessages.UseVisualStyleBackColor = true;
        this.checkBoxEnableTelemetryMessages.CheckedChanged += new System.EventHandler(this.checkBoxEnableTelemetryMessages_CheckedChanged);
        // 
        // checkBoxSaveDeviceImages
        // 
        this.checkBoxSaveDeviceImages.AutoSize = true;
        this.checkBoxSaveDeviceImages.Location = new System.Drawing.Point(41, 75);
        this.checkBoxSaveDeviceImages.Name = "checkBoxSaveDeviceImages";
        this.checkBoxSaveDeviceImages.Size = new System.Drawing.Size(56, 31);
        this.checkBoxSaveDeviceImages.TabIndex = 2;
        this.checkBoxSaveDeviceImages.Text = "DIM";
        this.checkBoxSaveDeviceImages.UseVisualStyleBackColor = true;
        this.checkBoxSaveDeviceImages.CheckedChanged += new System.EventHandler(this.checkBoxSaveDeviceImages_CheckedChanged);
        // 
        // groupBox_ServiceControls
        // 
        this.groupBox_ServiceControls.Controls.Add(this.textBoxServiceIsRunning);
        this.groupBox_ServiceControls.Controls.Add(this.buttonIsZalbevan2ServiceRunning);
        this.groupBox_ServiceControls.Controls.Add(this.buttonStopZalbevan2Service);
        this.groupBox_ServiceControls.Controls.Add(this.buttonRestartZalbevan2Service);
        this.groupBox_ServiceControls.Controls.Add(this.buttonStartZalbevan2Service);
        this.groupBox_ServiceControls.Location = new System.Drawing.Point(37, 61);
        this.groupBox_ServiceControls.Name = "groupBox_ServiceControls";
        this.groupBox_ServiceControls.Size = new System.Drawing.Size(468, 118);
        this.groupBox_ServiceControls.TabIndex = 2;
        this.groupBox_ServiceControls.TabStop = false;
        this.groupBox_ServiceControls.Text = "Service control";
        // 
        // textBoxServiceIsRunning
        // 
        this.textBoxServiceIsRunning.Location = new System.Drawing.Point(64, 32);
        this.textBoxServiceIsRunning.Name = "textBoxServiceIsRunning";
        this.textBoxServiceIsRunning.ReadOnly = true;
        this.textBoxServiceIsRunning.Size = new System.Drawing.Size(33, 52);
        this.textBoxServiceIsRunning.TabIndex = 49;
        // 
        // buttonIsZalbevan2ServiceRunning
        // 
        this.buttonIsZalbevan2ServiceRunning.Location = new System.Drawing.Point(64, 36);
        this.buttonIsZalbevan2ServiceRunning.Name = "buttonIsZalbevan2ServiceRunning";
        this.buttonIsZalbevan2ServiceRunning.Size = new System.Drawing.Size(33, 34);
        this.buttonIsZalbevan2ServiceRunning.TabIndex = 35;
        this.buttonIsZalbevan2ServiceRunning.Text = "is running";
        this.buttonIsZalbevan2ServiceRunning.UseVisualStyleBackColor = true;
        this.buttonIsZalbevan2ServiceRunning.Click += new System.EventHandler(this.buttonIsZalbevan2ServiceRunning_Click);
        // 
        // buttonStopZalbevan2Service
        // 
        this.buttonStopZalbevan2Service.Location = new System.Drawing.Point(54, 32);
        this.buttonStopZalbevan2Service.Name = "buttonStopZalbevan2Service";
        this.buttonStopZalbevan2Service.Size = new System.Drawing.Size(33, 34);
        this.buttonStopZalbevan2Service.TabIndex = 2;
        this.buttonStopZalbevan2Service.Text = "Stop";
        this.buttonStopZalbevan2Service.UseVisualStyleBackColor = true;
        this.buttonStopZalbevan2Service.Click += new System.EventHandler(this.buttonStopZalbevan2Service_Click);
        // 
        // buttonRestartZalbevan2Service
        // 
        this.buttonRestartZalbevan2Service.Location = new System.Drawing.Point(54, 65);
        this.buttonRestartZalbevan2Service.Name = "buttonRestartZalbevan2Service";
        this.buttonRestartZalbevan2Service.Size = new System.Drawing.Size(33, 34);
        this.buttonRestartZalbevan2Service.TabIndex = 3;
        this.buttonRestartZalbevan2Service.Text = "Restart";
        this.buttonRestartZalbevan2Service.UseVisualStyleBackColor = true;
        this.buttonRestartZalbevan2Service.Click += new System.EventHandler(this.buttonRestartZalbevan2Service_Click);
        // 
        // buttonStartZalbevan2Service
        // 
        this.buttonStartZalbevan2Service.Location = new System.Drawing.Point(54, 36);
        this.buttonStartZalbevan2Service.Name = "buttonStartZalbevan2Service";
        this.buttonStartZalbevan2Service.Size = new System.Drawing.Size(33, 34);
        this.buttonStartZalbevan2Service.TabIndex = 44;
        this.buttonStartZalbevan2Service.Text = "Start";
        this.buttonStartZalbevan2Service.UseVisualStyleBackColor = true;
        this.buttonStartZalbevan2Service.Click += new System.EventHandler(this.buttonStartZalbevan2Service_Click);
        // 
        // menuStrip1
        // 
        this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fileToolStripMenuItem});
        this.menuStrip1.Location = new System.Drawing.Point(0, 0);
        this.menuStrip1.Name = "menuStrip1";
        this.menuStrip1.Size = new System.Drawing.Size(660, 24);
        this.menuStrip1.TabIndex = 1;
        this.menuStrip1.Text = "menuStrip1";
        // 
        // fileToolStripMenuItem
        // 
        this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.collectLogsToolStripMenuItem,
        this.createScreenshotToolStripMenuItem,
        this.toolStripSeparator1,
        this.exitToolStripMenuItem});
        this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
        this.fileToolStripMenuItem.Size = new System.Drawing.Size(66, 52);
        this.fileToolStripMenuItem.Text = "File";
        // 
        // collectLogsToolStripMenuItem
        // 
        this.collectLogsToolStripMenuItem.Name = "collectLogsToolStripMenuItem";
        this.collectLogsToolStripMenuItem.Size = new System.Drawing.Size(67, 28);
        this.collectLogsToolStripMenuItem.Text = "Collect logs";
        this.collectLogsToolStripMenuItem.Click += new System.EventHandler(this.collectLogsToolStripMenuItem_Click);
        // 
        // createScreenshotToolStripMenuItem
        // 
        this.createScreenshotToolStripMenuItem.Name = "createScreenshotToolStripMenuItem";
        this.createScreenshotToolStripMenuItem.Size = new System.Drawing.Size(67, 28);
        this.createScreenshotToolStripMenuItem.Text = "Save Screenshot";
        this.createScreenshotToolStripMenuItem.Click += new System.EventHandler(this.createScreenshotToolStripMenuItem_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(68, 14);
        // 
        // exitToolStripMenuItem
        // 
        this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
        this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
        this.exitToolStripMenuItem.Size = new System.Drawing.Size(67, 28);
        this.exitToolStripMenuItem.Text = "Exit";
        this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
        // 
        // statusStrip1
        // 
        this.statusStrip1.Location = new System.Drawing.Point(0, 70);
        this.statusStrip1.Name = "statusStrip1";
        this.statusStrip1.Size = new System.Drawing.Size(660, 28);
        this.statusStrip1.TabIndex = 2;
        this.statusStrip1.Text = "statusStrip1";
        // 
        // tabControl1
        // 
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl1.Location = new System.Drawing.Point(0, 24);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(660, 286);
        this.tabControl1.TabIndex = 0;
        // 
        // tabPage1
        // 
        this.tabPage1.Controls.Add(this.groupBoxResources);
        this.tabPage1.Controls.Add(this.groupBox_ConfigUIControl);
        this.tabPage1.Controls.Add(this.groupBox_LogFileSettings);
        this.tabPage1.Controls.Add(this.groupBox_ServiceControls);
        this.tabPage1.Location = new System.Drawing.Point(4, 28);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(629, 254);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = "Diagnostics";
        this.tabPage1.UseVisualStyleBackColor = true;
        // 
        // groupBoxResources
        // 
        this.groupBoxResources.Controls.Add(this.buttonDeleteAllLogFiles);
        this.groupBoxResources.Controls.Add(this.label_logDirectoryContents);
        this.groupBoxResources.Controls.Add(this.linkLabelLogDirectory);
        this.groupBoxResources.Location = new System.Drawing.Point(77, 38);
        this.groupBoxResources.Name = "groupBoxResources";
        this.groupBoxResources.Size = new System.Drawing.Size(552, 192);
        this.groupBoxResources.TabIndex = 78;
        this.groupBoxResources.TabStop = false;
        this.groupBoxResources.Text = "Resources";
        // 
        // buttonDeleteAllLogFiles
        // 
        this.buttonDeleteAllLogFiles.Location = new System.Drawing.Point(52, 42);
        this.buttonDeleteAllLogFiles.Name = "buttonDeleteAllLogFiles";
        this.buttonDeleteAllLogFiles.Size = new System.Drawing.Size(53, 54);
        this.buttonDeleteAllLogFiles.TabIndex = 35;
        this.buttonDeleteAllLogFiles.Text = "Delete all Log files";
        this.buttonDeleteAllLogFiles.UseVisualStyleBackColor = true;
        this.buttonDeleteAllLogFiles.Click += new System.EventHandler(this.buttonDeleteAllLogFiles_Click);
        // 
        // DiagnosticsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(660, 332);
        this.Controls.Add(this.statusStrip1);
        this.Controls.Add(this.tabControl1);
        this.Controls.Add(this.menuStrip1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MainMenuStrip = this.menuStrip1;
        this.MaximizeBox = false;
        this.Name = "DiagnosticsForm";
        this.Text = "Zalbevan LogFileCollector";
        this.Activated += new System.EventHandler(this.MainForm_Activated);
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.groupBox_LogFileSettings.ResumeLayout(false);
        this.groupBox_LogFileSettings.PerformLayout();
        this.groupBox_ConfigUIControl.ResumeLayout(false);
        this.groupBox_ServiceControls.ResumeLayout(false);
        this.groupBox_ServiceControls.PerformLayout();
        this.menuStrip1.ResumeLayout(false);
        this.menuStrip1.PerformLayout();
        this.tabControl1.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.groupBoxResources.ResumeLayout(false);
        this.groupBoxResources.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    #region Form_UI
    /// <summary>
    /// Stays null unless something outside InitializeComponent creates it, which Dispose checks
    /// for.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.CheckBox checkBoxEnableTracing;
    private System.Windows.Forms.CheckBox checkBoxEnableLogging;
    private System.Windows.Forms.Label label_SpaceWarning;
    private System.Windows.Forms.Label label_logDirectoryContents;
    private System.Windows.Forms.Button buttonStopZalbevan2Service;
    private System.Windows.Forms.Button buttonRestartZalbevan2Service;
    private System.Windows.Forms.Button buttonStartZalbevan2Service;
    private System.Windows.Forms.CheckBox checkBoxEnableWsLogs;
    private System.Windows.Forms.LinkLabel linkLabelLogDirectory;
    private System.Windows.Forms.GroupBox groupBox_ConfigUIControl;
    private System.Windows.Forms.Button buttonStopConfigUI;
    private System.Windows.Forms.Button buttonStartConfigUI;
    private System.Windows.Forms.GroupBox groupBox_ServiceControls;
    private System.Windows.Forms.TextBox textBoxServiceIsRunning;
    private System.Windows.Forms.Button buttonIsZalbevan2ServiceRunning;
    private System.Windows.Forms.CheckBox checkBoxEnableVerbose;
    private System.Windows.Forms.Button buttonDeleteAllLogFiles;
    private ToolStripMenuItem collectLogsToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem createScreenshotToolStripMenuItem;
    private GroupBox groupBox_LogFileSettings;
    private CheckBox checkBoxSaveDeviceImages;
    private CheckBox checkBoxEnableTelemetryMessages;
    private CheckBox checkBoxEnableDeviceMessages;
    private GroupBox groupBoxResources;
    #endregion
}
