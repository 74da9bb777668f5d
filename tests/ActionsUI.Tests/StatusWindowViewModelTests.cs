/*
 * Checks that a status window view model allows closing and empties its items while answering.
 */
using System.Threading.Tasks;
using ActionsUI.ViewModels;
using Xunit;

namespace ActionsUI.Tests
{
    public class StatusWindowViewModelTests
    {
        [Fact]
        public async Task ClosingTheWindowEmptiesItsItems()
        {
            var windowViewModel = new StatusWindowViewModel();
            // One item added first, so an empty list afterwards shows closing removed it.
            windowViewModel.Items.Add(new SeparatorViewModel());

            Assert.True(await windowViewModel.CanCloseAsync());
            Assert.Empty(windowViewModel.Items);
        }
    }
}
