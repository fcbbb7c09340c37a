// Stand-in for the Windows Task Scheduler library (its wrapper package runs only on Windows).
// Each task is one XML file in a folder (QUAVITIX_TASKS_DIR, else "Tasks" under the local
// application data folder); the file name is the task's name:
//   <Task>
//     <RegistrationInfo><Description>comment</Description></RegistrationInfo>
//     <Settings><Enabled>true</Enabled></Settings>
//     <Triggers><TimeTrigger><StartBoundary>2026-12-14T02:00:00</StartBoundary></TimeTrigger></Triggers>
//     <Actions><Exec><Command>/path/ObneNex.exe</Command><Arguments>"Default"</Arguments></Exec></Actions>
//   </Task>
// The actions keep their order; an action other than Exec (such as SendEmail) is of another kind.
// Run starts the action's program (a .exe through mono off Windows) and keeps the run time, the
// process while it lives (State Running) and its exit code (the last result) in the same file.
// No timer fires tasks: the next run time is only shown.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;

namespace Quavitix.Lib.TaskScheduler
{
    public enum TaskState
    {
        Unknown,
        Disabled,
        Queued,
        Ready,
        Running
    }

    /// <summary>
    /// An action of a task; only an ExecAction starts a program.
    /// </summary>
    public class Action
    {
        /// <summary>
        /// The action as the task file holds it, written back unchanged.
        /// </summary>
        internal XElement Element { get; set; }
    }

    public class ExecAction : Action
    {
        public string Path { get; set; }

        public string Arguments { get; set; }
    }

    public class RegistrationInfo
    {
        public string Description { get; set; }
    }

    public class TaskDefinition
    {
        private readonly List<Action> actions = new List<Action>();
        private readonly RegistrationInfo registrationInfo = new RegistrationInfo();

        public List<Action> Actions
        {
            get { return this.actions; }
        }

        public RegistrationInfo RegistrationInfo
        {
            get { return this.registrationInfo; }
        }
    }

    public class TaskService
    {
        public TaskFolder RootFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("QUAVITIX_TASKS_DIR");

                if (string.IsNullOrEmpty(folder))
                {
                    folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Tasks");
                }

                return new TaskFolder(folder);
            }
        }
    }

    public class TaskFolder
    {
        private readonly string folder;

        public TaskFolder(string folder)
        {
            this.folder = folder;
        }

        public IEnumerable<Task> Tasks
        {
            get
            {
                List<Task> tasks = new List<Task>();

                if (Directory.Exists(this.folder))
                {
                    foreach (string file in Directory.GetFiles(this.folder, "*.xml"))
                    {
                        tasks.Add(new Task(file));
                    }
                }

                return tasks;
            }
        }

        public void DeleteTask(string name)
        {
            File.Delete(this.FileOf(name));
        }

        /// <summary>
        /// Saves the definition of the named task.
        /// </summary>
        public void RegisterTaskDefinition(string name, TaskDefinition definition)
        {
            // Unlike the real library, which registers the whole definition and creates the task
            // if it does not exist, this loads the task's existing file (a missing file makes
            // XDocument.Load throw). It then copies in only the description and the first action's
            // path and arguments, and both first actions must be ExecActions.
            Task task = new Task(this.FileOf(name));
            task.Definition.RegistrationInfo.Description = definition.RegistrationInfo.Description;
            ((ExecAction)task.Definition.Actions[0]).Path = ((ExecAction)definition.Actions[0]).Path;
            ((ExecAction)task.Definition.Actions[0]).Arguments = ((ExecAction)definition.Actions[0]).Arguments;
            task.Save();
        }

        private string FileOf(string name)
        {
            return System.IO.Path.Combine(this.folder, name + ".xml");
        }
    }

    public class Task : Quavitix.Controls.IQuavitixListItem
    {
        private static readonly object fileLock = new object();
        private readonly string file;
        private readonly TaskDefinition definition = new TaskDefinition();
        private bool enabled;
        private int processId;

        public Task(string file)
        {
            this.file = file;
            XElement root = XDocument.Load(file).Root;

            foreach (XElement action in root.Elements("Actions").Elements())
            {
                this.definition.Actions.Add(action.Name == "Exec" ? new ExecAction { Path = Text(action, "Command"), Arguments = Text(action, "Arguments") } : new Action { Element = action });
            }

            this.definition.RegistrationInfo.Description = Text(Child(root, "RegistrationInfo"), "Description");
            this.enabled = Text(Child(root, "Settings"), "Enabled") != "false";
            this.NextRunTime = Time(Text(Child(root, "Triggers", "TimeTrigger"), "StartBoundary"));
            this.LastRunTime = Time(Text(root, "LastRunTime"));
            // A task that never ran gets 0 here, whereas Windows Task Scheduler reports 0x41303
            // until a task's first run.
            this.LastTaskResult = int.Parse(Text(root, "LastTaskResult") ?? "0");
            this.processId = int.Parse(Text(root, "ProcessId") ?? "0");
        }

        public string Name
        {
            get { return System.IO.Path.GetFileNameWithoutExtension(this.file); }
        }

        public TaskDefinition Definition
        {
            get { return this.definition; }
        }

        public DateTime NextRunTime { get; private set; }

        public DateTime LastRunTime { get; private set; }

        public int LastTaskResult { get; private set; }

        public bool Enabled
        {
            get { return this.enabled; }
            set
            {
                this.enabled = value;
                this.Save();
            }
        }

        public TaskState State
        {
            get
            {
                if (this.IsRunning())
                {
                    return TaskState.Running;
                }

                return this.enabled ? TaskState.Ready : TaskState.Disabled;
            }
        }

        public string[] ColumnTexts
        {
            get
            {
                return new string[]
                {
                    this.Name,
                    this.definition.RegistrationInfo.Description,
                    this.NextRunTime == DateTime.MinValue ? "Never" : this.NextRunTime.ToString("g"),
                    this.LastRunTime == DateTime.MinValue ? "Never" : this.LastRunTime.ToString("g"),
                    this.State.ToString(),
                    "0x" + this.LastTaskResult.ToString("X")
                };
            }
        }

        /// <summary>
        /// Starts the action's program now; its exit code becomes the last result.
        /// </summary>
        public void Run(string[] parameters)
        {
            // The parameters are ignored here, unlike the real library, whose Run passes them to
            // the task's actions.
            ExecAction action = (ExecAction)this.definition.Actions[0];
            ProcessStartInfo start = new ProcessStartInfo(action.Path, action.Arguments);

            if (Environment.OSVersion.Platform == PlatformID.Unix && action.Path.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
            {
                start = new ProcessStartInfo("mono", "\"" + action.Path + "\" " + action.Arguments);
            }

            start.UseShellExecute = false;
            Process process = new Process { StartInfo = start, EnableRaisingEvents = true };
            process.Exited += delegate
            {
                lock (fileLock)
                {
                    Task finished = new Task(this.file);
                    finished.processId = 0;
                    finished.LastTaskResult = process.ExitCode;
                    finished.Save();
                }
            };

            lock (fileLock)
            {
                process.Start();
                this.processId = process.Id;
                this.LastRunTime = DateTime.Now;
                this.Save();
            }
        }

        private bool IsRunning()
        {
            try
            {
                return this.processId != 0 && !Process.GetProcessById(this.processId).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        internal void Save()
        {
            XElement actions = new XElement("Actions");

            foreach (Action action in this.definition.Actions)
            {
                ExecAction exec = action as ExecAction;
                actions.Add(exec == null ? action.Element : new XElement("Exec", new XElement("Command", exec.Path), new XElement("Arguments", exec.Arguments)));
            }

            XElement root = new XElement("Task",
                new XElement("RegistrationInfo", new XElement("Description", this.definition.RegistrationInfo.Description)),
                new XElement("Settings", new XElement("Enabled", this.enabled ? "true" : "false")),
                actions,
                new XElement("LastTaskResult", this.LastTaskResult),
                new XElement("ProcessId", this.processId));

            if (this.NextRunTime != DateTime.MinValue)
            {
                root.Add(new XElement("Triggers", new XElement("TimeTrigger", new XElement("StartBoundary", this.NextRunTime.ToString("s")))));
            }

            if (this.LastRunTime != DateTime.MinValue)
            {
                root.Add(new XElement("LastRunTime", this.LastRunTime.ToString("s")));
            }

            new XDocument(root).Save(this.file);
        }

        private static XElement Child(XElement element, params string[] names)
        {
            foreach (string name in names)
            {
                element = element == null ? null : element.Element(name);
            }

            return element;
        }

        private static string Text(XElement element, string name)
        {
            return element == null || element.Element(name) == null ? null : element.Element(name).Value;
        }

        private static DateTime Time(string text)
        {
            return text == null ? DateTime.MinValue : DateTime.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
