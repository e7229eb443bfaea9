using System;
using LicenseApi;

namespace DocumentOprations.ViewModels
{
    /// <summary>
    /// Backs the upgrade popup, which sets CloseAction so that the view model can close it with a
    /// result.
    /// </summary>
    public class UpgradePopupViewModel
    {
        public ToolVersion ToolVersion { get; }

        public Action<bool?>? CloseAction { get; set; }

        public UpgradePopupViewModel(ToolVersion toolVersion)
        {
            this.ToolVersion = toolVersion;
        }
    }
}
