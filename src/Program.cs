using System;
using System.Windows.Forms;

internal static class Program
{
    /// <summary>
    /// Opens the diagnostics window and runs until it is closed.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        Application.Run(new DiagnosticsForm());
    }
}
