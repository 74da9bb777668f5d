// Stand-in for Caliburn.Micro, which the NuGet registry here does not serve: only the members that ActionsUI calls.
// A Windows build takes the real Caliburn.Micro package instead.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Caliburn.Micro
{
    public class PropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Unlike Caliburn.Micro, this Set returns no changed flag and raises PropertyChanged on
        /// the calling thread.
        /// </summary>
        public void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        // No UI thread here: the action runs at once.
        public void OnUIThread(System.Action action) => action();
    }

    public class Screen : PropertyChangedBase
    {
        public virtual Task<bool> CanCloseAsync(CancellationToken cancellationToken = default) => Task.FromResult(true);

        // No window exists here to close.
        public virtual Task TryCloseAsync(bool? dialogResult = null) => Task.CompletedTask;
    }

    public class BindableCollection<T> : ObservableCollection<T>
    {
    }

    public static class Execute
    {
        // No UI thread here: the action runs at once.
        public static void BeginOnUIThread(System.Action action) => action();
    }

    public static class IoC
    {
        // Set by the host application.
        public static Func<Type, object> GetInstance;

        public static T Get<T>() => (T)GetInstance(typeof(T));
    }

    // Implemented by the host application.
    public interface IWindowManager
    {
        Task<bool?> ShowDialogAsync(object rootModel);
    }
}
