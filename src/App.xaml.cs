/*
 * Builds the app's startup navigation. The constructor registers a dialog service in the FreshMvvm
 * container, installs a custom page-model mapper, then builds navigation. Navigation is a login
 * stack, which becomes the visible page, and a menu container with intro, about and one quiz entry
 * per metadata service.
 */
using Xamarin.Forms;
using FreshMvvm;
using bellatia.csa.ViewModels;
using Acr.UserDialogs;

namespace bellatia.csa {
	public partial class App : global::Xamarin.Forms.Application {
		public App ()
		{
			InitializeComponent ();
			// Registered before any page model is resolved, so page models that need IUserDialogs
			// can get this shared instance.
			FreshIOC.Container.Register<IUserDialogs> (UserDialogs.Instance);
			// Must run before InitNavigation, because every ResolvePageModel call below uses this
			// mapper.
			FreshPageModelResolver.PageModelMapper = new Helpers.FreshViewModelMapper ();
			InitNavigation ();
		}
		private void InitNavigation ()
		{
			var page = FreshPageModelResolver.ResolvePageModel<LoginViewModel> ();
			var mainContainer = new FreshNavigationContainer (page, NavigationStacks.LoginNavStack);

			//Main Container
			var mainContainerMenu = new Helpers.MasterDetailNavigationContainer (NavigationStacks.MainNavStack);
			mainContainerMenu.Init ("Menu", "ic_toolbar_Bars");
			mainContainerMenu.AddPage<IntroViewModel> ("Introduction", "Welcome", '\uF200'.ToString ());

			// One quiz menu entry per metadata service. Each entry passes its item as init data,
			// so three services yield three quiz entries.
			foreach (var item in Services.ServiceHelper.GetMetaData().Services)
				mainContainerMenu.AddPage<QuizDeckViewModel> (item.Title, "BELLATIA Quiz", '\uF192'.ToString (), 0, item);

			mainContainerMenu.AddPage<AboutViewModel>("About", "Settings", '\uF129'.ToString());

			MainPage = mainContainer;
		}

		protected override void OnStart ()
		{
			// Handle when your app starts

		}

		protected override void OnSleep ()
		{

		}

		protected override void OnResume ()
		{

		}
		public class NavigationStacks
		{
			/// <summary>
			/// nameof makes each stack name equal to its field name.
			/// </summary>
			public static string LoginNavStack = nameof(LoginNavStack);
			public static string MainNavStack = nameof(MainNavStack);
		}
	}
}
