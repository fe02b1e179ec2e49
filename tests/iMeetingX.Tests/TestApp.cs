using System;
using System.IO;
using System.Linq;
using System.Reflection;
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

        /// <summary>A control or bar item of a window or view, by its designer field.</summary>
        public static T F<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>Answers the next file dialog with <paramref name="path"/>, typed into its editable file name box.</summary>
        public static void AnswerFileDialog(string path) =>
            When(f => f.AcceptButton != null && f.Controls.OfType<ComboBox>().Any(c => c.DropDownStyle == ComboBoxStyle.DropDown), f =>
            {
                f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)f.AcceptButton).PerformClick();
            });

        /// <summary>Answers the next modal dialog matching <paramref name="match"/> from a timer, as the user would; after 5 s any other
        /// dialog is cancelled so that a wrong dialog fails the test instead of blocking it.</summary>
        public static void When(Func<Form, bool> match, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is FormMain)).ToArray();
                Form form = open.FirstOrDefault(match);
                if (form == null && ++ticks < 100) return;
                timer.Dispose();
                if (form != null) answer(form);
                else foreach (Form f in open) f.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
        }
    }
}
