/*
 * Holds the stacked status entries and closes itself once its list becomes empty. A close started
 * in any other way clears the list first, so the owner's emptiness handler also sees zero items.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;

namespace ActionsUI.ViewModels
{
    internal class StatusWindowViewModel : Screen
    {
        public BindableCollection<object> Items { get; } = new BindableCollection<object>();

        public StatusWindowViewModel()
        {
            Items.CollectionChanged += Items_CollectionChanged;
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Items.Count == 0)
                TryCloseAsync();
        }

        public override async Task<bool> CanCloseAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            var canClose = await base.CanCloseAsync(cancellationToken);
            // Clearing fires the collection handler, which calls TryCloseAsync again while this
            // close is still running.
            if (canClose && Items.Any())
                Items.Clear();
            return canClose;
        }

        public override Task TryCloseAsync(bool? dialogResult = null)
        {
            return base.TryCloseAsync(dialogResult);
        }
    }
}
