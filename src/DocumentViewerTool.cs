using DocumentOprations.Common;

namespace Document_Viewer
{
    /// <summary>
    /// The program's tool object: the name, upgrade sentence and buy link that the windows show.
    /// </summary>
    public class DocumentViewerTool : ApplicationConfig.ITool
    {
        #region Functions
        public string GetToolName()
        {
            return "Document Viewer";
        }

        public string GetUpgradSubTitile()
        {
            return "Upgrade to the full version of Document Viewer.";
        }

        /// <summary>
        /// A placeholder address: the maker's shop is not part of this code.
        /// </summary>
        public string? GetBuyLink()
        {
            return "https://example.com/document-viewer/buy";
        }
        #endregion
    }
}
