/*
 * Code-behind for a Xamarin.Forms page that loads its compiled XAML layout, then clears a list's
 * selection after each tap.
 */
using PanCardView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace bellatia.csa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QuizDeckView : ContentPage
    {
        public QuizDeckView()
        {
            InitializeComponent();
        }
        private void OptionsListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            //Deselect Item
            var listView = sender as ListView;
            // Clearing the selection removes the row highlight, so no row stays marked as
            // selected.
            listView.SelectedItem = null;
        }
    }
}
