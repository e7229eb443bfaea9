/*
 * Exposes two COM-visible methods that script in an embedded preview can call to ask the owning
 * ViewerPage for the next batch of lazily loaded OXPS or XPS pages. Each request is queued on the
 * UI dispatcher and returns at once, and any failure while loading is swallowed.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace Document_Viewer.Views
{
    [ComVisible(true)]
    public class PreviewScriptBridge
    {
        private readonly ViewerPage _owner;

        public PreviewScriptBridge(ViewerPage owner)
        {
            _owner = owner ?? throw new ArgumentNullException(nameof(owner));
        }

        public void RequestNextOxpsPage()
        {
            // BeginInvoke moves the work onto the WPF UI thread. The async lambda becomes an async
            // void Action, so this try/catch is the only place its exceptions can be caught.
            Application.Current.Dispatcher.BeginInvoke(new Action(async () =>
            {
                try
                {
                    await _owner.LoadNextLazyOxpsPageBatchAsync();
                }
                catch (Exception)
                {
                    // OXPS batch loading is best-effort.
                }
            }));
        }

        public void RequestNextXpsPage()
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(async () =>
            {
                try
                {
                    await _owner.LoadNextLazyXpsPageBatchAsync();
                }
                catch (Exception)
                {
                    // XPS batch loading is best-effort.
                }
            }));
        }
    }
}
