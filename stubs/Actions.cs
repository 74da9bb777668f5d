// Stand-in for the Actions framework, the maker's own library that can't be had here: only the members that ActionsUI calls.
// They stay interfaces: the framework hands in the running actions.
using System;
using System.Threading.Tasks;

namespace Actions
{
    public interface IActionUI
    {
        void Show(IRunningAction action);

        Task<bool> ConfirmRetry(string title, string message, string details);
    }

    public interface IRunningAction
    {
        IPromise Promise { get; }

        bool CanRetry(Exception exception);

        void Retry();
    }

    public interface IPromise
    {
        void WhenSucceeded(Action action);

        void WhenFaulted(Action<Exception> action);
    }
}
