/*
 * Code-behind for the XAML main page, which only loads its markup.
 */
using Xamarin.Forms;

namespace bellatia.csa {
	public partial class MainPage : global::Xamarin.Forms.ContentPage {
		public MainPage ()
		{
			InitializeComponent ();
		}
	}
}
