/*
 * Holds one project's name, folder path and config file path, plus an Active flag, as a mutable
 * record. ToString returns the project name, so the item's text form shows that name.
 */
namespace Infragistics.Web.UI.Framework.AppStyling
{
    class ProjectItem
    {
        private bool active = false;

        private string projectName = "";
        private string projectPath = "";
        private string configPath = "";

        internal ProjectItem(string projectName, string projectPath, string configPath)
        {
            this.projectName = projectName;
            this.projectPath = projectPath;
            this.configPath = configPath;
        }

        internal string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        internal string ProjectPath
        {
            get { return projectPath; }
            set { projectPath = value; }
        }

        internal string ConfigPath
        {
            get { return configPath; }
            set { configPath = value; }
        }

        /// <summary>
        /// SaveConfigSettings sets this when the project contains the document open in the editor;
        /// it is false by default.
        /// </summary>
        internal bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public override string ToString()
        {
            return this.ProjectName;
        }
    }
}
