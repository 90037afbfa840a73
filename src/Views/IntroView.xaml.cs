/*
 * Backs a Xamarin.Forms page whose layout is built from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace bellatia.csa.Views
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class IntroView : ContentPage
	{
		public IntroView ()
		{
			InitializeComponent ();
		}
	}
}
