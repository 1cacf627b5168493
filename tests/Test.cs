using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

class Test
{
    static int failed;

    static void Check(string job, bool ok)
    {
        if (!ok) failed++;
        Console.WriteLine((ok ? "ok " : "FAIL ") + job);
    }

    // Runs a copy of the launcher in dir, in this process; a timer ticking in the box's modal
    // loop reads and closes it.
    static string Box(string dir)
    {
        File.Copy("bin/UninstallLauncher.exe", dir + "/UninstallLauncher.exe", true);
        string seen = "";
        Timer timer = new Timer();
        timer.Tick += delegate
        {
            Form box = Application.OpenForms[0];
            seen = box.Text + "\n" + box.GetType().GetField("msgbox_text",
                BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Close();
        };
        timer.Start();
        Assembly.LoadFile(dir + "/UninstallLauncher.exe").EntryPoint.Invoke(null, null);
        timer.Stop();
        return seen;
    }

    static int Main()
    {
        Process launcher = Process.Start(new ProcessStartInfo(Path.GetFullPath("bin/UninstallLauncher.exe"))
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = "/" });
        // A launcher that missed its folder waits in a box.
        if (!launcher.WaitForExit(30000)) launcher.Kill();
        Check("job 1", launcher.StandardOutput.ReadToEnd() == "--uninstall " + Path.GetFullPath("bin") + "\n");

        string dir = Directory.CreateDirectory("bin/alone").FullName, seen = Box(dir);
        Check("job 2", seen.StartsWith("卸载 记忆库\n") && seen.EndsWith("\n" + dir));

        // Text, which can't be started.
        dir = Directory.CreateDirectory("bin/beside").FullName;
        File.WriteAllText(dir + "/记忆库.exe", "text");
        Check("job 3", Box(dir).StartsWith("卸载 记忆库\n启动卸载流程失败："));

        Console.WriteLine(3 - failed + " passed, " + failed + " failed");
        return failed;
    }
}
