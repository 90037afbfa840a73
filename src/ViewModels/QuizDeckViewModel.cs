/*
 * View model for a quiz deck. Init receives a Service, downloads that service's deck JSON on a
 * worker thread, and publishes the title, item count and cards on the main thread. The page shows
 * Cards and keeps CurrentPositionIndex in sync. The commands rebuild the title and check the
 * selected options of the current card against its answers. DeckTitle and DeckItemCount keep
 * values from the last load so the title can be rebuilt after it changes.
 */
using bellatia.csa.Models;
using FreshMvvm;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace bellatia.csa.ViewModels
{
    public class QuizDeckViewModel : FreshBasePageModel
    {
        string _title;
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (string.Equals(_title, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged("Title");
            }
        }

        /// <summary>
        /// Index into Cards of the card now on screen; NextQuestionCommand reads this index and
        /// does not use its command parameter.
        /// </summary>
        int _currentPositionIndex;
        public int CurrentPositionIndex
        {
            get
            {
                return _currentPositionIndex;
            }
            set
            {
                if (_currentPositionIndex == value)
                {
                    return;
                }

                _currentPositionIndex = value;
                RaisePropertyChanged("CurrentPositionIndex");
            }
        }

        int _deckItemCount;
        /// <summary>
        /// Private, but it still raises a change notification; it is used only to rebuild the
        /// title.
        /// </summary>
        int DeckItemCount
        {
            get
            {
                return _deckItemCount;
            }
            set
            {
                if (_deckItemCount == value)
                {
                    return;
                }

                _deckItemCount = value;
                RaisePropertyChanged("DeckItemCount");
            }
        }

        Command _itemTappedCommand;
        public Command ItemTappedCommand
        {
            get
            {
                return _itemTappedCommand;
            }
            set
            {
                if (object.Equals(_itemTappedCommand, value))
                {
                    return;
                }

                _itemTappedCommand = value;
                RaisePropertyChanged("ItemTappedCommand");
            }
        }

        #region Commands
        Command _questionSwipedCommand;
        public Command QuestionSwipedCommand
        {
            get
            {
                return _questionSwipedCommand;
            }
            set
            {
                if (object.Equals(_questionSwipedCommand, value))
                {
                    return;
                }

                _questionSwipedCommand = value;
                RaisePropertyChanged("QuestionSwipedCommand");
            }
        }

        Command _nextQuestionCommand;
        public Command NextQuestionCommand
        {
            get
            {
                return _nextQuestionCommand;
            }
            set
            {
                if (object.Equals(_nextQuestionCommand, value))
                {
                    return;
                }

                _nextQuestionCommand = value;
                RaisePropertyChanged("NextQuestionCommand");
            }
        }

        #endregion

        ObservableCollection<DeckItem> _cards;
        public ObservableCollection<DeckItem> Cards
        {
            get
            {
                return _cards;
            }
            set
            {
                if (object.Equals(_cards, value))
                {
                    return;
                }

                _cards = value;
                RaisePropertyChanged("Cards");
            }
        }

        /// <summary>
        /// Set by Init so QuestionSwipedCommand can rebuild the title without the deck.
        /// </summary>
        string DeckTitle = string.Empty;

        public QuizDeckViewModel()
        {
            // Declared as Command<string>, so the tapped item arrives as a string and is only
            // written to the console.
            ItemTappedCommand = new Command<string>((item) =>
            {
                System.Console.WriteLine("SelectOptionCommand: " + item.ToString());
            });

            // Rebuilds the title from the stored values, for example "Capitals - (12)" for a deck
            // titled "Capitals" with 12 items.
            QuestionSwipedCommand = new Command((item) =>
            {
                Title = string.Format("{0} - ({1})", DeckTitle, DeckItemCount);
            });

            // Gathers the Ids of the selected options on the current card, in option order, and
            // compares them with Answers. The check is order-sensitive: selections 3 then 2 do not
            // match answers [2, 3]. A null Cards or an index out of range ends in the catch and
            // its alert.
            NextQuestionCommand = new Command<int>((index) =>
            {
                try
                {
                    var items = Cards[CurrentPositionIndex].Options
                        .Where(x => x.IsSelected).Select(x => x.Id)
                        .ToList();

                    // An empty selection returns here, so a later match always has at least one
                    // answer and the trailing-separator trim below cannot fail on an empty
                    // builder.
                    if (items != null && items.Count <= 0)
                    {
                        CoreMethods.DisplayAlert("Make a selection", "Select an option", "OK");
                        return;
                    }

                    if(!items.SequenceEqual(Cards[CurrentPositionIndex].Answers))
                    {
                        CoreMethods.DisplayAlert("Incorrect", "Check your answers again!", "OK");
                    }
                    else
                    {
                        // Joins the answers, for example [2, 3] becomes "2, 3, ", and removing the
                        // last two characters gives "Review answers: [2, 3]".
                        var answers = Cards[CurrentPositionIndex].Answers;
                        var sb = new System.Text.StringBuilder();
                        foreach (var answer in answers)
                            sb.Append(answer.ToString()).Append(", ");
                        sb.Remove(sb.Length - 2, 2);
                        var result = string.Format("Review answers: [{0}]", sb.ToString());
                        CoreMethods.DisplayAlert("Correct", result, "OK");
                    }
                }
                catch(System.Exception ex)
                {
                    CoreMethods.DisplayAlert("Something Happened!", ex.Message, "OK");
                }
            });
        }

        /// <summary>
        /// Only a Service as init data starts loading; the deck is fetched on a worker thread and
        /// the properties are set from it, and the alert shown, on the main thread.
        /// </summary>
        public override void Init(object initData)
        {
            var service = initData as Service;

            if (service != null)
            {
                System.Threading.Tasks.Task.Run(async () =>
                {
                    try
                    {
                        // Returns null on any download or parse error, so the next lines throw and
                        // the catch shows the alert.
                        var deck = Services.ServiceHelper.GetJsonDataFromUri<QuizDeck>(service.Uri);

                        await Device.InvokeOnMainThreadAsync(() =>
                        {
                            // deck.DeckItemCount throws if the deck has no DeckItems list, and
                            // that exception also reaches the alert below.
                            DeckTitle = deck.DeckTitle;
                            DeckItemCount = deck.DeckItemCount;
                            Title = string.Format("{0} - ({1})", deck.DeckTitle, deck.DeckItemCount);
                            Cards = deck.DeckItems;
                        });
                    }
                    catch(System.Exception ex)
                    {
                        Device.BeginInvokeOnMainThread(() => CoreMethods.DisplayAlert("Exception", ex.Message, "OK"));
                    }
                });
            }
        }
    }
}
