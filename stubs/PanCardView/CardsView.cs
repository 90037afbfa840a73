// Stand-in for the CardsView package, which is not served here: it shows the item of
// ItemsSource at SelectedIndex through ItemTemplate. Animating the cards is not rebuilt.
using System.Collections;
using System.Windows.Input;
using Xamarin.Forms;

namespace PanCardView
{
    public class CardsView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            nameof(ItemsSource), typeof(IList), typeof(CardsView), null, propertyChanged: ShowCard);

        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(
            nameof(SelectedIndex), typeof(int), typeof(CardsView), 0, BindingMode.TwoWay, propertyChanged: ShowCard);

        public static readonly BindableProperty ItemSwipedCommandProperty = BindableProperty.Create(
            nameof(ItemSwipedCommand), typeof(ICommand), typeof(CardsView), null);

        public IList ItemsSource
        {
            get { return (IList)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        public ICommand ItemSwipedCommand
        {
            get { return (ICommand)GetValue(ItemSwipedCommandProperty); }
            set { SetValue(ItemSwipedCommandProperty, value); }
        }

        public bool IsCyclical { get; set; }

        public DataTemplate ItemTemplate { get; set; }

        static void ShowCard(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (CardsView)bindable;
            var items = view.ItemsSource;
            if (items == null || view.SelectedIndex < 0 || view.SelectedIndex >= items.Count)
            {
                view.Content = null;
                return;
            }

            var card = (View)view.ItemTemplate.CreateContent();
            card.BindingContext = items[view.SelectedIndex];
            view.Content = card;
        }
    }
}
