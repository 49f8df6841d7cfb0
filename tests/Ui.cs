/*
 * Starts MainForm against new device and temporary folders, and reaches its private fields and
 * handlers by reflection. A static constructor puts a recording xdg-open script first on PATH, so
 * Opened returns the path the form last asked the desktop to open. Start resets the shared Device,
 * Program.tempPath and environment and clears that record, so it comes before the other helpers.
 * Answer runs an action while a timer closes each message box with a fixed result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VisoneNote;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VisoneNote.Tests
{
    /// <summary>
    /// Starts MainForm as Program.Main does, on a fresh stand-in device and temporary folder, and
    /// answers its message boxes. The desktop's opener is a script that writes what it is given to a file.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Initializers run in textual order, so Repo is found before Package is built from it.
        /// </summary>
        public static readonly string Repo = FindRepo();
        public static readonly string Package = Path.Combine(Repo, "tests", "data", "OneNoteMobile.cab");
        static readonly string opener = NewFolder();

        static Ui()
        {
            File.WriteAllText(Path.Combine(opener, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + Path.Combine(opener, "opened") + "\"\n");
            // The script needs the execute bit to be run through PATH; WaitForExit makes sure it
            // is set before any test continues.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(opener, "xdg-open")).WaitForExit();
            // The opener folder comes first, so its xdg-open shadows any other on the path; the
            // colon separator assumes a Unix-style PATH.
            Environment.SetEnvironmentVariable("PATH", opener + ":" + Path.Combine(Repo, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        static string FindRepo()
        {
            string dir = Path.GetDirectoryName(typeof(Ui).Assembly.Location);
            // Climbs one parent per pass; the first ancestor holding a stubs folder is taken as
            // the repository root.
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir;
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string Device { get; private set; }

        public static MainForm Start(bool withDevice = true)
        {
            Device = NewFolder();
            Directory.CreateDirectory(Path.Combine(Device, "Program Files", "Games"));
            Directory.CreateDirectory(Path.Combine(Device, "Windows", "Start Menu", "Programs"));
            // Setting null removes the variable, so Start(false) runs the form with no device
            // variable at all.
            Environment.SetEnvironmentVariable("VISONENOTE_DEVICE", withDevice ? Device : null);
            Program.tempPath = NewFolder() + Path.DirectorySeparatorChar;
            // Clearing the old record makes Opened wait for this form's path rather than return
            // one left by an earlier test.
            File.Delete(Path.Combine(opener, "opened"));
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        /// <summary>
        /// Walks from the welcome page to the device page with the test package chosen.
        /// </summary>
        public static MainForm ToDevicePage()
        {
            MainForm form = Start();
            Wizard(form).Next();
            Wizard(form).Next();
            Get<TextBox>(form, "oneNoteFileTextBox").Text = Package;
            // Clicking the button instead of calling Next runs the click handling with the package
            // path already filled in.
            Wizard(form).btnNext.PerformClick();
            return form;
        }

        public static void WaitUntil(Func<bool> condition)
        {
            // At most 50 polls, 100 ms apart, about five seconds; on timeout it just returns, so
            // callers must check the condition again.
            for (int i = 0; i < 50 && !condition(); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        public static string Opened()
        {
            WaitUntil(() => File.Exists(Path.Combine(opener, "opened")));
            // Trim drops the newline that echo appends; if the file never appeared, ReadAllText
            // throws.
            return File.ReadAllText(Path.Combine(opener, "opened")).Trim();
        }

        public static T Get<T>(object owner, string field)
        {
            // Finds an instance field, public or not, on the runtime type; an unknown name makes
            // GetField return null and the call fail.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static void Set(object owner, string field, object value)
        {
            owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(owner, value);
        }

        public static void Call(MainForm form, string handler, EventArgs e = null)
        {
            // The form is passed as sender; a handler whose second parameter is a derived argument
            // type must be given one explicitly.
            typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e ?? EventArgs.Empty });
        }

        public static Gui.Wizard.Wizard Wizard(MainForm form)
        {
            return Get<Gui.Wizard.Wizard>(form, "wizard1");
        }

        /// <summary>
        /// Runs the action and answers each message box it shows; returns their texts.
        /// </summary>
        public static List<string> Answer(DialogResult answer, Action action)
        {
            List<string> messages = new List<string>();
            List<Form> answered = new List<Form>();
            // A Windows Forms timer ticks on the UI thread, so it fires while a shown message box
            // runs its modal loop inside the action.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // The matches are copied to a list first, since answering a box can close it and
                // change Application.OpenForms mid-walk.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    if (!answered.Contains(box))
                    {
                        answered.Add(box);
                        messages.Add(Get<string>(box, "msgbox_text"));
                        // Setting DialogResult ends the box's modal loop and hands this answer to
                        // the code that showed it.
                        box.DialogResult = answer;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing in finally stops the timer even if the action throws.
                timer.Dispose();
            }
            return messages;
        }

        public static List<string> Answer(DialogResult answer, MainForm form, string handler)
        {
            return Answer(answer, () => Call(form, handler));
        }
    }
}
