namespace DocumentOprations.Common
{
    /// <summary>
    /// Holds the tool object that the start registers, so every window reads the same name and
    /// links from it.
    /// </summary>
    public class ApplicationConfig
    {
        private ITool? toolObject;

        /// <summary>
        /// The one instance that the whole program shares.
        /// </summary>
        public static ApplicationConfig GetObject { get; } = new ApplicationConfig();

        /// <summary>
        /// What the windows show of the program: its name, the upgrade sentence and the buy link.
        /// </summary>
        public interface ITool
        {
            string GetToolName();
            string GetUpgradSubTitile();
            string? GetBuyLink();
        }

        #region Functions
        public ITool? GetToolObject()
        {
            return this.toolObject;
        }

        public void SetToolObject(ITool tool)
        {
            this.toolObject = tool;
        }
        #endregion
    }
}
