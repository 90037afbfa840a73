/*
 * Checks that RunSafe, called again while a first call's task is still pending, returns without
 * clearing IsBusy, and that IsBusy clears once that first task completes.
 */
using System.Threading.Tasks;
using Acr.UserDialogs;
using bellatia.csa.ViewModels;
using Xunit;

namespace bellatia.csa.Tests
{
    public class BaseViewModelTests
    {
        [Fact]
        public async Task RunSafeCalledAgainWhileBusyLeavesTheFirstCallBusy()
        {
            var model = new BaseViewModel(UserDialogs.Instance);
            var first = new TaskCompletionSource<bool>();

            var running = model.RunSafe(first.Task);
            await model.RunSafe(Task.CompletedTask);

            Assert.True(model.IsBusy);
            first.SetResult(true);
            await running;
            Assert.False(model.IsBusy);
        }
    }
}
