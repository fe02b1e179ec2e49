using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iMeetingX.Tests
{
    /// <summary>
    /// Starts what the program's start sets up once for all tests: the application context, the attachment cache in a
    /// temp folder, and main windows made as Program.Args makes them.
    /// </summary>
    internal static class TestApp
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "iMeetingXTests" + Guid.NewGuid().ToString("N"));

        static TestApp()
        {
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Dir, "data"));
            if (IMApplicationContext.Current == null)
            {
                new IMApplicationContext();
            }
        }

        public static void Init()
        {
        }

        public static string Temp(string name)
        {
            return Path.Combine(Dir, Guid.NewGuid().ToString("N") + name);
        }

        /// <summary>A main window with its new project, shown as Program.Args shows it.</summary>
        public static FormMain NewMainForm()
        {
            FormMain form = new FormMain();
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
