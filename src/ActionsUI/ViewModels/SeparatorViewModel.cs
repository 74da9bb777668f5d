/*
 * Empty marker item placed between status entries in the stacked window.
 */
namespace ActionsUI.ViewModels
{
    internal class SeparatorViewModel
    {
    }
}
