/*
 * Drives the whole app through the text phone. Each test starts a fresh phone and App with the
 * quiz data from QuizData, sends commands such as tapping Login or opening the menu, and checks
 * either the page objects behind App.MainPage or the screen text that Phone.Do returns.
 */
using System.Linq;
using bellatia.csa.Helpers;
using bellatia.csa.ViewModels;
using bellatia.csa.Views;
using Xamarin.Forms;
using Xunit;

// The app and Xamarin.Forms keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace bellatia.csa.Tests
{
    public class AppTests
    {
        [Fact]
        public void StartShowsTheLoginPageBoundToItsPageModel()
        {
            var phone = QuizData.Start();

            var page = ((NavigationPage)phone.App.MainPage).CurrentPage;
            Assert.IsType<LoginView>(page);
            Assert.IsType<LoginViewModel>(page.BindingContext);
            Assert.Contains("[ Login ]", phone.Do(""));
        }

        [Fact]
        public void LoginShowsTheMenuContainerWithTheIntroduction()
        {
            var phone = QuizData.Start();

            var screen = phone.Do("tap Login");

            var container = Assert.IsType<MasterDetailNavigationContainer>(phone.App.MainPage);
            Assert.IsType<IntroView>(((NavigationPage)container.Detail).CurrentPage);
            Assert.StartsWith("== Welcome ==\nweb: https://", screen);
        }

        [Fact]
        public void MenuListsTheDecksBetweenIntroductionAndAbout()
        {
            var phone = QuizData.Start();
            phone.Do("tap Login");

            // Each menu row is printed as "- " plus its labels joined by two spaces, so an entry
            // is the icon text, two spaces and the title; Substring and Trim drop the prefix and
            // padding.
            var rows = phone.Do("menu").Split('\n').Where(x => x.StartsWith("- ")).Select(x => x.Substring(2).Trim());

            Assert.Equal(new[] { "\uF200  Introduction", "\uF192  Foundations", "\uF192  Architecture", "\uF129  About" }, rows);
        }

        [Fact]
        public void AboutShowsTheAboutText()
        {
            var phone = QuizData.Start();
            phone.Do("tap Login");
            // Opening the flyout puts the menu rows on screen; Phone.Tap only finds rows that the
            // last drawn screen showed.
            phone.Do("menu");

            Assert.Contains("Ralridex has a Masters Degree", phone.Do("tap About"));
        }
    }
}
