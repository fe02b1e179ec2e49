/*
 * Entry point that enables visual styles and passes control to IMApplicationContext.Run with the
 * Program type. The constructor subscribes Args to StartupArguments. When a new instance starts
 * with no arguments, Args opens a blank main window. Otherwise it reuses the first running form,
 * restores it and brings it to the front, or creates one, and then opens each argument path. Paths
 * given as file: URIs are turned into local paths, and a file already open in some form is shown
 * there instead of being opened again.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Remoting.Activation;
using System.Runtime.Serialization.Formatters;

namespace iMeetingX
{
    class Program : IMApplicationContext
    {
        // Usada para iniciar a aplicacao
        [STAThread]
        static int Main(string[] args)
        {
            // Visual styles and text rendering must be set before the first window is created.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            return IMApplicationContext.Run(args, typeof(Program));
        }

        private Program()
        {
           
            StartupArguments += new StartupArgumentsEventHandler(Args);
        }

        private bool isFileOpen(string path)
        {
            foreach (Form form in IMApplicationContext.Current.RunningForms)
            {
                // Every running form is cast to FormMain, so any other form type in RunningForms
                // throws InvalidCastException.
                FormMain mainForm = (FormMain)form;
                if (mainForm.HasFileOpen(path))
                {
                    return true;
                }
            }

            return false;
        }

        private void showFile(string path)
        {
            foreach (Form form in IMApplicationContext.Current.RunningForms)
            {
                FormMain mainForm = (FormMain)form;
                if (mainForm.HasFileOpen(path))
                {
                    mainForm.OpenFile(path);

                    return;
                }
            }
        }

        private void Args(object sender, StartupArgumentsEventArgs e)
        {
            if (e.NewInstance && e.Arguments.Count == 0)
            {
                FormMain form = new FormMain();
                form.Show();

                return;
            }

            FormMain mainForm = null;

            if (IMApplicationContext.Current.RunningForms.Count > 0)
            {
                // All arguments go to the first running form, even when more forms are open.
                mainForm = (FormMain)IMApplicationContext.Current.RunningForms[0];

                if (mainForm.WindowState == FormWindowState.Minimized)
                {
                    mainForm.WindowState = FormWindowState.Normal;
                }

                mainForm.BringToFront();
            }
            else
            {
                mainForm = new FormMain();
                mainForm.Show();
            }

            foreach (var arg in e.Arguments)
            {
                string path = arg;
                if (path.ToLower().StartsWith("file:"))
                {
                    Uri uri = new Uri(path);
                    path = uri.LocalPath;
                }

                // A path that is already open in any form is passed to that form's OpenFile and is
                // not opened again in mainForm.
                if (!isFileOpen(path))
                {
                    mainForm.OpenFile(path);
                }
                else
                {
                    showFile(path);
                }
            }
        }
    }
}
