/*
 * Shows each running action as an entry in one shared status window. The first action creates the
 * window and opens it as a dialog, and later actions are stacked into that same window with
 * separator entries between them. All window work is queued onto the UI thread through
 * Execute.BeginOnUIThread. When the window's item list becomes empty, the handler drops the window
 * reference so the next Show builds and opens a new one. ConfirmRetry asks the user through a
 * blocking OK/Cancel message box.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using OWC.RocketUI;
using Actions;
using Caliburn.Micro;
using ActionsUI.ViewModels;
using OWC.Dialogs;

namespace ActionsUI
{
    /// <summary>
    /// Provides a stacked UI for Actions framework.
    /// </summary>
    public class StackedActionUI : PropertyChangedBase, IDisposable, IActionUI
    {
        private StatusWindowViewModel _windowViewModel;

        public StackedActionUI() { }

        ~StackedActionUI()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Show(IRunningAction action)
        {
            Execute.BeginOnUIThread(async () =>
            {
                // An action that is already listed in the open window is not added a second time.
                if (_windowViewModel != null)
                {
                    var alreadyOpen = _windowViewModel.Items
                        .OfType<StatusItemViewModel>()
                        .Any(vm => vm.Action == action);
                    if (alreadyOpen)
                        return;
                }

                if (_windowViewModel == null)
                {
                    _windowViewModel = new StatusWindowViewModel();
                    _windowViewModel.Items.CollectionChanged += Items_CollectionChanged;
                }

                // A separator goes only between entries, so the first entry has none; a second
                // action gives the items [status, separator, status].
                if (_windowViewModel.Items.Count > 0)
                    _windowViewModel.Items.Add(new SeparatorViewModel());
                _windowViewModel.Items.Add(new StatusItemViewModel(_windowViewModel, action));
                // Only the first item opens the dialog, and awaiting it keeps this lambda pending
                // until the dialog closes; later calls only add to the open window's collection.
                if (_windowViewModel.Items.Count == 1)
                {
                    await IoC.Get<IWindowManager>().ShowDialogAsync(_windowViewModel);
                }
            });
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The window closes itself when its list empties, so clearing the field here lets the
            // next Show create and open a fresh window.
            if (_windowViewModel.Items.Count == 0)
                _windowViewModel = null;
        }

        public Task<bool> ConfirmRetry(string title, string message, string details)
        {
            // The message and details are joined on separate lines, and the answer is known before
            // the task is returned.
            var result = MessageBox.Show(message + Environment.NewLine + details, title, MessageBoxButton.OKCancel);
            return Task.FromResult(result == MessageBoxResult.OK);
        }
    }
}
