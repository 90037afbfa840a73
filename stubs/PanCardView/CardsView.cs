// Stand-in for the CardsView package, which is not served here: it shows the item of
// ItemsSource at SelectedIndex through ItemTemplate, and a swipe left or right moves to the next
// or the previous card. Animating the cards is not rebuilt.
using System.Collections;
using System.Windows.Input;
using Xamarin.Forms;

namespace PanCardView
{
    public class CardsView : ContentView
    {
        /// <summary>
        /// Only a new ItemsSource or SelectedIndex redraws the card here. Items added to or removed
        /// from the same list are not noticed, unlike the package's CardsView, which follows
        /// collection changes.
        /// </summary>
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

        public CardsView()
        {
            var swipe = new SwipeGestureRecognizer() { Direction = SwipeDirection.Left | SwipeDirection.Right };
            swipe.Swiped += (sender, e) => Swipe(e.Direction == SwipeDirection.Left ? 1 : -1);
            GestureRecognizers.Add(swipe);
        }

        void Swipe(int step)
        {
            var count = ItemsSource?.Count ?? 0;
            var index = SelectedIndex + step;
            if (index < 0 || index >= count)
            {
                if (!IsCyclical || count == 0)
                    return;
                index = (index + count) % count;
            }

            SelectedIndex = index;
            ItemSwipedCommand?.Execute(null);
        }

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
