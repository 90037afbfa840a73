using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace bellatia.csa.Views
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MasterView : ContentPage
    {
        /// <summary>
        /// Page is only layout: the grouped menu list, header logo and gradient come from the XAML.
        /// </summary>
        public MasterView()
        {
            // Builds the XAML tree, so the ListView named "ListView" is null before this call.
            InitializeComponent();
        }
    }
}
