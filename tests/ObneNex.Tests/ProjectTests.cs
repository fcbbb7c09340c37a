/*
 * Tests of project handling in the main form. Projects live as files at ProjectFile(name) and are
 * shown in the form's project list box. The tests cover creating, switching, saving, copying,
 * renaming, deleting, exporting and importing projects, as well as the two-project trial limit.
 * WriteProject seeds files before the form starts, and SetLogLevel builds an answer for a settings
 * dialog. Each test clicks a command and answers the dialogs it raises in order, then checks the
 * list, the files on disk and the messages collected in said.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quavitix.Controls;
using Quavitix.Lib;
using Xunit;

namespace ObneNex.Tests
{
    public class ProjectTests : UI
    {
        private void WriteProject(string name, string rootURL)
        {
            // The projects folder may not exist yet when this runs before Start, so it is created
            // first.
            Directory.CreateDirectory(Path.GetDirectoryName(this.ProjectFile(name)));
            // Only RootURL is set; every other setting keeps the new project's defaults.
            new QuavitixProject { RootURL = rootURL }.WriteProject(this.ProjectFile(name), new QuavitixVersion());
        }

        private static Action<Form> SetLogLevel(LogItem.LogLevel level)
        {
            return form =>
            {
                // The first combo box in the settings dialog is taken to be the log level
                // selector.
                All<ComboBox>(form).First().SelectedItem = level;
                Press(form, "OK");
            };
        }

        [Fact]
        public void StartShowsTheBarsAndTheDefaultProjectAndRestoresTheWindow()
        {
            OnUIThread(() =>
            {
                MainForm form = Start();
                Assert.Equal(new[] { "File", "Project", "Settings", "Help" }, form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                // The toolbar is the first ToolStrip that is neither the menu bar nor the status
                // bar, and its last item must be Help.
                ToolStrip toolBar = All<ToolStrip>(form).First(s => !(s is MenuStrip) && !(s is StatusStrip));
                Assert.Equal("Help", toolBar.Items[toolBar.Items.Count - 1].Text);
                Assert.True(Item(form, "Clear Results").Visible);
                // With no project files seeded, starting must create a Default project, listed and
                // written to disk.
                Assert.Equal(new[] { "Default" }, Projects(form));
                Assert.True(File.Exists(this.ProjectFile("Default")));

                // The location is changed, the form exits, and a new form must come back at the
                // same point, so the window position survives between runs.
                form.Location = new Point(120, 90);
                Click(form, "File", "Exit");
                Assert.True(form.IsDisposed);

                Assert.Equal(new Point(120, 90), Start().Location);
            });
        }

        [Fact]
        public void LeavingAnEditedProjectAsksToSave()
        {
            OnUIThread(() =>
            {
                // Default starts with an empty URL so that the text typed below counts as an
                // unsaved edit.
                this.WriteProject("Default", string.Empty);
                this.WriteProject("Second", "http://127.0.0.1/second/");
                MainForm form = Start();
                ListBox list = All<ListBox>(form).First();
                QuavitixSpecialTextBox url = All<QuavitixSpecialTextBox>(form).First();
                url.Text = "http://127.0.0.1/edited/";

                // Cancel on the save prompt must abort the switch and leave Default selected.
                this.Answering(() => list.SelectedItem = "Second", Reply(DialogResult.Cancel));
                Assert.Equal("Default", list.SelectedItem);

                // Yes must save the edit into Default's file before loading Second's URL into the
                // box.
                this.Answering(() => list.SelectedItem = "Second", Reply(DialogResult.Yes));
                Assert.Equal("http://127.0.0.1/second/", url.Text);
                Assert.Contains("http://127.0.0.1/edited/", File.ReadAllText(this.ProjectFile("Default")));
            });
        }

        [Fact]
        public void NewProjectStartsFromTheDefaultSettingsAndKeepsTheTrialLimit()
        {
            OnUIThread(() =>
            {
                MainForm form = Start();
                // The default settings are set to Debug so that the new project can be checked for
                // inheriting them below.
                this.Answering(() => Click(form, "Settings", "Default Project Settings"), SetLogLevel(LogItem.LogLevel.Debug));

                // One click with six answers: an empty name, then OK on its error, then a name
                // with a slash, then OK on its error, then Cancel. The two error texts are
                // expected at positions 2 and 4 of said.
                this.Answering(() => Click(form, "New"), Fill("OK", string.Empty), Reply(DialogResult.OK), Fill("OK", "a/b"), Reply(DialogResult.OK), Reply(DialogResult.Cancel));
                Assert.Equal("Please enter a project name.", this.said[2]);
                Assert.StartsWith("A project name cannot contain", this.said[4]);

                // "default" differs from the existing Default only in case, and it must still be
                // refused as a duplicate.
                this.Answering(() => Click(form, "File", "New Project"), Fill("OK", "default"), Reply(DialogResult.OK));
                Assert.StartsWith("A project with this name already exists.", this.said.Last());

                this.Answering(() => Click(form, "File", "New Project"), Fill("OK", "Site", "http://127.0.0.1/"));
                Assert.Equal(new[] { "Default", "Site" }, Projects(form));
                Assert.Equal("Site", All<ListBox>(form).First().SelectedItem);
                QuavitixProject site = new QuavitixProject();
                site.ReadProject(this.ProjectFile("Site"));
                Assert.Equal(LogItem.LogLevel.Debug, site.LogLevel);
                Assert.Equal("http://127.0.0.1/", site.RootURL);

                // With two projects already present, the first list context item must be stopped
                // by the trial limit.
                this.Answering(() => All<ListBox>(form).First().ContextMenuStrip.Items[0].PerformClick(), Reply(DialogResult.Cancel));
                Assert.Contains("limited to 2 projects", this.said.Last());

                // A third project file written straight to disk must still leave only two projects
                // listed after a restart.
                this.WriteProject("Third", string.Empty);
                Assert.Equal(2, Projects(Start()).Length);
            });
        }

        [Fact]
        public void SaveSaveAsRenameAndDeleteKeepTheListAndFiles()
        {
            OnUIThread(() =>
            {
                MainForm form = Start();
                All<QuavitixSpecialTextBox>(form).First().Text = "http://127.0.0.1/saved/";
                Click(form, "Save");
                Assert.Contains("http://127.0.0.1/saved/", File.ReadAllText(this.ProjectFile("Default")));

                // Save As with a name matching Default in any case is refused, and OK dismisses
                // the error. The second Save As then creates Copy, and the list stays in
                // alphabetical order.
                this.Answering(() => Click(form, "File", "Save Project As..."), Fill("OK", "default"), Reply(DialogResult.OK));
                this.Answering(() => Click(form, "File", "Save Project As..."), Fill("OK", "Copy"));
                Assert.Equal(new[] { "Copy", "Default" }, Projects(form));

                ContextMenuStrip menu = All<ListBox>(form).First().ContextMenuStrip;
                // After Save As, Copy is the current project. The second context item renames it,
                // so its old file must be gone and the new file keeps the saved URL.
                this.Answering(() => menu.Items[1].PerformClick(), Fill("OK", "Renamed"));
                Assert.Equal(new[] { "Default", "Renamed" }, Projects(form));
                Assert.False(File.Exists(this.ProjectFile("Copy")));
                Assert.Contains("http://127.0.0.1/saved/", File.ReadAllText(this.ProjectFile("Renamed")));

                // Deleting the current project (Renamed) selects Default, which shows the same
                // saved URL.
                this.Answering(() => Click(form, "File", "Delete Current Project"), Reply(DialogResult.Yes));
                Assert.Equal(new[] { "Default" }, Projects(form));
                Assert.False(File.Exists(this.ProjectFile("Renamed")));
                Assert.Equal("http://127.0.0.1/saved/", All<QuavitixSpecialTextBox>(form).First().Text);

                // The third context item deletes, and with one project left it must be refused.
                this.Answering(() => menu.Items[2].PerformClick(), Reply(DialogResult.OK));
                Assert.Equal("There must be at least one project.", this.said.Last());
            });
        }

        [Fact]
        public void ExportedProjectsImportOnAnotherDataFolder()
        {
            OnUIThread(() =>
            {
                string exported = Path.Combine(this.home, "exported");
                Directory.CreateDirectory(exported);
                this.WriteProject("Site", "http://127.0.0.1/site/");
                MainForm form = Start();

                // The first entry in the export list is checked, then the export folder is filled
                // in.
                Action<Form> choose = dialog =>
                {
                    ((CheckedListBox)All<CheckedListBox>(dialog).First()).SetItemChecked(0, true);
                    Fill("OK", exported)(dialog);
                };
                this.Answering(() => Click(form, "File", "Export Project Files"), choose, Reply(DialogResult.No), Reply(DialogResult.OK));
                Assert.True(File.Exists(Path.Combine(exported, "Site.projx")));
                // A copy of Site's project file under a .proj name gives an import source that is
                // not an export file.
                File.Copy(this.ProjectFile("Site"), Path.Combine(exported, "Plain.proj"));

                // Moving XDG_DATA_HOME makes the next form start on an empty data folder, holding
                // only a new Default.
                System.Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(this.home, "other"));
                form = Start();
                this.Answering(() => Click(form, "File", "Import Project Files"), ChooseFile(Path.Combine(exported, "Site.projx")), Reply(DialogResult.No), Reply(DialogResult.OK));
                Assert.Equal(new[] { "Default", "Site" }, Projects(form));
                Assert.Equal("1 Project(s) imported successfully.", this.said.Last());

                // Importing while two projects already exist must report the limit, expected as
                // the second-to-last message.
                this.Answering(() => Click(form, "File", "Import Project Files"), ChooseFile(Path.Combine(exported, "Plain.proj")), Reply(DialogResult.Yes), Reply(DialogResult.OK), Reply(DialogResult.OK));
                Assert.Contains("limited to 2 Projects", this.said[this.said.Count - 2]);
            });
        }

        [Fact]
        public void ExitAsksAboutUnsavedChangesAndCancelKeepsTheWindow()
        {
            OnUIThread(() =>
            {
                MainForm form = Start();
                All<QuavitixSpecialTextBox>(form).First().Text = "http://127.0.0.1/unsaved/";

                this.Answering(() => form.Close(), Reply(DialogResult.Cancel));
                Assert.True(form.Visible);

                // No closes without saving; DoEvents lets the pending close finish before
                // IsDisposed is checked.
                this.Answering(() => form.Close(), Reply(DialogResult.No));
                Application.DoEvents();
                Assert.True(form.IsDisposed);
                Assert.DoesNotContain("unsaved", File.ReadAllText(this.ProjectFile("Default")));
            });
        }

        [Fact]
        public void AdvancedSettingsKeepTheProjectsLogLevel()
        {
            OnUIThread(() =>
            {
                MainForm form = Start();
                // The current project's advanced settings are set to Debug, then saved.
                this.Answering(() => Click(form, "Project", "Advanced Project Settings"), SetLogLevel(LogItem.LogLevel.Debug));
                this.Answering(() => Click(form, "Save"));

                QuavitixProject project = new QuavitixProject();
                project.ReadProject(this.ProjectFile("Default"));
                Assert.Equal(LogItem.LogLevel.Debug, project.LogLevel);
                // The log level must be stored in the project file itself, with no separate
                // Default.proj left in AppDir.
                Assert.False(File.Exists(Path.Combine(this.AppDir, "Default.proj")));
            });
        }
    }
}
