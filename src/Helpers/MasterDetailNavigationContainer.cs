/*
 * Makes a flyout navigation root whose menu lists pages and whose detail shows the chosen one. The
 * constructor registers it in FreshIOC under a name. Init puts the menu view in the flyout and
 * wires taps on its list to ShowPage. Each AddPage call then adds an entry and rebuilds the menu,
 * so Init must come first. ShowPage sets the detail and closes the flyout.
 */
using System.Collections.Generic;
using System.Linq;
using FreshMvvm;
using Xamarin.Forms;

namespace bellatia.csa.Helpers
{
    /// <summary>
    /// Flyout whose menu lists the added pages grouped by their group, groups in the order first
    /// added; a page is created the first time its item is tapped and kept for later taps.
    /// </summary>
    public class MasterDetailNavigationContainer : FlyoutPage
    {
        readonly List<LazyLoadedPage> _pages = new List<LazyLoadedPage>();
        ListView _menuList;

        public MasterDetailNavigationContainer(string navigationServiceName)
        {
            // Registered as a Page under navigationServiceName, so a named Page lookup in FreshIOC
            // returns this container; registering under an existing name replaces the earlier
            // entry.
            FreshIOC.Container.Register<Page>(this, navigationServiceName);
        }

        public void Init(string title, string icon)
        {
            var menu = new Views.MasterView() { Title = title, IconImageSource = icon };
            // The list is found by its x:Name in the menu view. If no element has that name,
            // FindByName gives null and the next line throws. AddPage also writes to _menuList, so
            // calling it before Init throws.
            _menuList = menu.FindByName<ListView>("ListView");
            _menuList.ItemTapped += (sender, e) => ShowPage((LazyLoadedPage)e.Item);
            Flyout = menu;
        }

        public void AddPage<TViewModel>(string title, string group, string icon, int tabGroupIndex = 0, object data = null)
        {
            var page = new LazyLoadedPage()
            {
                Title = title,
                Group = group,
                Icon = icon,
                TabGroupIndex = tabGroupIndex,
                Data = data,
                ViewModelType = typeof(TViewModel)
            };
            _pages.Add(page);
            // The whole list is regrouped on each call, with groups in order of first appearance
            // and pages in order added. For example, adding Intro (group A), Deck (B) and About
            // (A) gives A: Intro, About, then B: Deck.
            _menuList.ItemsSource = _pages.GroupBy(x => x.Group)
                .Select(x => new Grouping<string, LazyLoadedPage>(x.Key, x.ToList()))
                .ToList();

            // Detail stays null until ShowPage first sets it, so only the first page added is
            // shown without a tap.
            if (Detail == null)
            {
                ShowPage(page);
            }
        }

        void ShowPage(LazyLoadedPage item)
        {
            if (item.Page == null)
            {
                // The NavigationPage is kept with its stack, so an entry reopened from the menu
                // shows whatever page its stack was left on.
                item.Page = new NavigationPage(FreshPageModelResolver.ResolvePageModel(item.ViewModelType, item.Data));
            }

            Detail = item.Page;
            // Closing the flyout after a choice reveals the detail just set.
            IsPresented = false;
        }
    }
}
