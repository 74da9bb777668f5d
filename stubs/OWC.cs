// Stand-in for OWC.RocketUI and OWC.Dialogs, the maker's own libraries that can't be had here: only the members that ActionsUI calls.
namespace OWC.RocketUI
{
    public enum StatusType
    {
        Ongoing,
        Succeeded,
        Failed
    }
}

namespace OWC.Dialogs
{
    public class DialogButton
    {
        public DialogButton(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }

    public static class DialogButtons
    {
        public static DialogButton OK() => new DialogButton("OK");

        public static DialogButton Cancel() => new DialogButton("Cancel");

        public static DialogButton Retry() => new DialogButton("Retry");
    }
}
