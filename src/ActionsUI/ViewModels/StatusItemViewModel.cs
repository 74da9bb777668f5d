/*
 * Tracks one running action as an entry in the shared status window. Callbacks on the action's
 * promise update the state on the UI thread. On success the cancel button becomes an OK button,
 * and on failure the retry button is shown only when the action reports that the exception can be
 * retried. Cancel removes this entry and one neighbouring separator from the window's list, and
 * Retry restarts the action and then removes the entry the same way.
 */
using System.Windows;
using System.Windows.Threading;
using OWC.RocketUI;
using Caliburn.Micro;
using System;
using OWC.Dialogs;
using Actions;

namespace ActionsUI.ViewModels
{
    internal class StatusItemViewModel : Screen
    {
        private readonly StatusWindowViewModel _windowViewModel;

        private StatusType _status = StatusType.Ongoing;
        private string _cancelButtonText = DialogButtons.Cancel().Text;
        private string _retryButtonText = DialogButtons.Retry().Text;
        private Visibility _retryButtonVisibility = Visibility.Collapsed;

        public StatusItemViewModel(StatusWindowViewModel windowViewModel, IRunningAction action)
        {
            _windowViewModel = windowViewModel;
            Action = action;

            action.Promise.WhenSucceeded(() => this.OnUIThread(() =>
            {
                Status = StatusType.Succeeded;
                CancelButtonText = DialogButtons.OK().Text;
            }));

            action.Promise.WhenFaulted(exception => this.OnUIThread(() =>
            {
                Status = StatusType.Failed;
                RetryButtonVisibility = action.CanRetry(exception) ? Visibility.Visible : Visibility.Collapsed;
            }));
        }

        public IRunningAction Action { get; }

        public StatusType Status
        {
            get => _status;
            private set => Set(ref _status, value);
        }

        public string CancelButtonText
        {
            get => _cancelButtonText;
            private set => Set(ref _cancelButtonText, value);
        }

        public string RetryButtonText
        {
            get => _retryButtonText;
            private set => Set(ref _retryButtonText, value);
        }

        public Visibility RetryButtonVisibility
        {
            get => _retryButtonVisibility;
            private set => Set(ref _retryButtonVisibility, value);
        }

        public void Retry()
        {
            Action.Retry();
            Cancel();
        }

        public void Cancel()
        {
            var index = _windowViewModel.Items.IndexOf(this);
            _windowViewModel.Items.RemoveAt(index);
            if (_windowViewModel.Items.Count > 0)
            {
                // After the entry is removed, the separator that followed it now sits at the same
                // index, but the last entry has no follower, so its preceding separator is removed
                // instead. For example, with [A, sep, B], cancelling B removes index 2, index then
                // equals Count 2, and index 1 (sep) goes.
                if (index == _windowViewModel.Items.Count)
                    index--;
                _windowViewModel.Items.RemoveAt(index);
            }
        }
    }
}
