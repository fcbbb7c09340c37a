using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Quavitix.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObneNex.Tests
{
    /// <summary>
    /// Drives the program as a user does, on a data folder of its own: clicks menu and tool bar
    /// items, and answers each dialog that opens with the next of the given answers.
    /// </summary>
    public abstract class UI : IDisposable
    {
        protected readonly string home = Path.Combine(Path.GetTempPath(), "quavitix-tests-" + Guid.NewGuid().ToString("N"));
        protected readonly List<string> said = new List<string>();
        private static ExceptionDispatchInfo failure;

        protected UI()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(this.home, "data"));
            Environment.SetEnvironmentVariable("QUAVITIX_TASKS_DIR", Path.Combine(this.home, "tasks"));
            Directory.CreateDirectory(Path.Combine(this.home, "tasks"));
        }

        protected string AppDir
        {
            get { return Path.Combine(this.home, "data", "Quavitix InSite"); }
        }

        protected string ProjectFile(string name)
        {
            return Path.Combine(this.AppDir, "Projects", name + ".proj");
        }

        public void Dispose()
        {
            Directory.Delete(this.home, true);
        }

        /// <summary>
        /// Runs the test's body on a thread of its own, as Windows Forms wants.
        /// </summary>
        protected static void OnUIThread(Action body)
        {
            ExceptionDispatchInfo failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    failure = ExceptionDispatchInfo.Capture(ex);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();

            if (failure != null)
            {
                failure.Throw();
            }
        }

        protected static MainForm Start()
        {
            MainForm form = new MainForm(null);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Does the action; each time another window comes on top meanwhile, it gets the next answer.
        /// </summary>
        protected void Answering(Action action, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            Form answered = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !before.Contains(f));

                if (top != null && top != answered)
                {
                    answered = top;
                    FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    this.said.Add(text != null ? (string)text.GetValue(top) : string.Join(" ", All<Label>(top).Select(l => l.Text).Prepend(top.Text)));
                    Guard(top, queue.Count > 0 ? queue.Dequeue() : Reply(DialogResult.Cancel));
                }
            };
            timer.Start();

            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }

            if (failure != null)
            {
                ExceptionDispatchInfo failed = failure;
                failure = null;
                failed.Throw();
            }

            Assert.Empty(queue);
        }

        /// <summary>
        /// Runs an answer; a failure in it closes the dialogs and fails the test once they are closed.
        /// </summary>
        protected static void Guard(Form form, Action<Form> answer)
        {
            try
            {
                answer(form);
            }
            catch (Exception ex)
            {
                failure = failure ?? ExceptionDispatchInfo.Capture(ex);

                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    open.DialogResult = DialogResult.Abort;
                }
            }
        }

        /// <summary>
        /// An answer that runs once the dialog's own work has returned, so that what it opens can be answered.
        /// </summary>
        protected static Action<Form> Later(Action<Form> answer)
        {
            return form => form.BeginInvoke((Action)(() => Guard(form, answer)));
        }

        protected static Action<Form> Reply(DialogResult result)
        {
            return form => form.DialogResult = result;
        }

        /// <summary>
        /// Types the texts into the window's text boxes, in order, then presses its button.
        /// </summary>
        protected static Action<Form> Fill(string button, params string[] texts)
        {
            return form =>
            {
                List<TextBox> boxes = All<TextBox>(form).ToList();

                for (int i = 0; i < texts.Length; i++)
                {
                    boxes[i].Text = texts[i];
                }

                Press(form, button);
            };
        }

        /// <summary>
        /// Types the path into the open or save file dialog and presses its Open or Save button.
        /// </summary>
        protected static Action<Form> ChooseFile(string path)
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));

            return form =>
            {
                All<ComboBox>(form).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Press(form, All<Button>(form).First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).Text);
            };
        }

        /// <summary>
        /// Presses the button once the answer has returned, so that what it opens can be answered.
        /// </summary>
        protected static void Press(Form form, string button)
        {
            Button pressed = All<Button>(form).First(b => b.Text == button && b.Visible);
            Later(dialog => pressed.PerformClick())(form);
        }

        protected static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                {
                    yield return (T)child;
                }

                foreach (T inner in All<T>(child))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>
        /// The tool bar or status bar item with the text, or the menu item under the menus named first.
        /// </summary>
        protected static ToolStripItem Item(Form form, params string[] path)
        {
            IEnumerable<ToolStripItem> items = All<ToolStrip>(form).Where(s => path.Length > 1 == s is MenuStrip).SelectMany(s => s.Items.Cast<ToolStripItem>());

            foreach (string text in path.Take(path.Length - 1))
            {
                items = ((ToolStripMenuItem)items.First(i => i.Text == text)).DropDownItems.Cast<ToolStripItem>();
            }

            return items.First(i => i.Text == path[path.Length - 1]);
        }

        protected static void Click(Form form, params string[] path)
        {
            Item(form, path).PerformClick();
            Application.DoEvents();
        }

        protected static string[] Projects(Form form)
        {
            return All<ListBox>(form).First().Items.Cast<string>().ToArray();
        }

        protected static string[] Results(Form form)
        {
            return All<QuavitixListView>(form).First().Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
        }

        protected static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);

            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
