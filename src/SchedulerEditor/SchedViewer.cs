using Quavitix.Lib;

namespace ObneNex.SchedulerEditor
{
    /// <summary>
    /// The scheduled tasks viewer, whose Edit opens the task wizard.
    /// </summary>
    public class SchedViewer : QuavitixSchedViewer
    {
        public SchedViewer(string commonAppDir, string[] projects, string currentProj, QuavitixVersion version)
            : base(commonAppDir, projects, currentProj, version)
        {
        }

        protected override QuavitixSchedWizard GetWizard()
        {
            return new QuavitixSchedWizard(this.projectNames);
        }
    }
}
