/*
 * Search page view model that reuses the app shell's command provider, so the search page shares
 * the shell's commands.
 */
using CyraTor.Protocol.Application;
using CyraTor.Data.Providers;

namespace CyraTor.Infrastructure.ViewModels {
    public class SearchPageViewModel : ViewModel {

        public CommandProvider Commands { get; private set; }

        public SearchPageViewModel(AppShellViewModel appShell)
        {
            this.Commands = appShell.Commands;
        }
    }
}
