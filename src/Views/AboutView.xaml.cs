/*
 * Code-behind for the XAML-compiled about page, which only loads its markup.
 */
using Xamarin.Forms;

namespace bellatia.csa.Views {
	[global::Xamarin.Forms.Xaml.XamlCompilation (global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class AboutView : global::Xamarin.Forms.ContentPage {
		public AboutView ()
		{
			InitializeComponent ();
		}
	}
}
