/*
 * Backs another Xamarin.Forms page, likewise laid out from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace bellatia.csa.Views
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class LoginView : ContentPage
	{
		public LoginView ()
		{
			InitializeComponent ();
		}
	}
}
