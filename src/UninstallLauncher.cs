/*
 * Starts the main executable found in this launcher's own folder with the --uninstall argument,
 * showing a warning box if that executable is missing and an error box if it fails to start.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

class UninstallLauncher
{
    static void Main()
    {
        string dir;
        // If the assembly location cannot be read, fall back to the current directory.
        try { dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
        catch { dir = Environment.CurrentDirectory; }

        string exe = Path.Combine(dir, "记忆库.exe");
        if (!File.Exists(exe))
        {
            MessageBox.Show("找不到 记忆库.exe —— 这个卸载程序要和它放在同一个文件夹里。\n\n"
                + "当前目录：\n" + dir,
                "卸载 记忆库", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        try
        {
            ProcessStartInfo psi = new ProcessStartInfo(exe, "--uninstall");
            psi.UseShellExecute = false;
            psi.WorkingDirectory = dir;
            // Main returns without waiting, so the launcher exits while the uninstall runs.
            Process.Start(psi);
        }
        catch (Exception ex)
        {
            MessageBox.Show("启动卸载流程失败：" + ex.Message,
                "卸载 记忆库", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
