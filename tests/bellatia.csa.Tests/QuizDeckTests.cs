/*
 * Exercises quiz decks end to end. Tests open a deck by tapping its menu row, then keep redrawing
 * until the background load shows its cards. They then drive switches, swipes and Check Answer,
 * reading the alerts that Phone.Do prints ahead of the screen. Other tests point the metadata at a
 * deck folder that does not exist, or at no metadata, to reach the error alert and the bundled
 * menu.
 */
using System.Collections.Generic;
using System.Linq;
using bellatia.csa.Helpers;
using bellatia.csa.Models;
using bellatia.csa.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace bellatia.csa.Tests
{
    public class QuizDeckTests
    {
        static Phone.Phone OpenFoundations()
        {
            var phone = QuizData.Start();
            phone.Do("tap Login");
            phone.Do("menu");
            // Until redraws at most twenty more times, so a load that never finishes leaves the
            // deck unopened and the later asserts fail.
            QuizData.Until(phone, "tap Foundations", "Foundations - (3)");
            return phone;
        }

        [Fact]
        public void ADeckOpenedFromTheMenuLoadsItsCards()
        {
            var phone = QuizData.Start();
            phone.Do("tap Login");
            phone.Do("menu");

            var shown = QuizData.Until(phone, "tap Architecture", "Architecture - (3)");

            Assert.EndsWith("== Architecture - (3) ==\n1. What spreads incoming requests over several servers?\n"
                + "- 1. A load balancer  switch 1: off\n- 2. A backup  switch 2: off\n[ Check Answer ]\n", shown);
        }

        [Fact]
        public void ALoadedDeckIsSetOnTheMainThread()
        {
            var phone = QuizData.Start();
            var deck = new QuizDeckViewModel();
            var threads = new List<int>();
            deck.PropertyChanged += (sender, e) => threads.Add(System.Environment.CurrentManagedThreadId);

            deck.Init(new Service { Title = "Foundations", Uri = new System.Uri(QuizData.Decks + "foundations.json").AbsoluteUri });
            // Each empty command runs the queued main-thread work, which is where the loaded cards
            // are set; without these calls Cards stays null.
            for (var tries = 0; tries < 20 && deck.Cards == null; tries++)
                phone.Do("");

            Assert.Equal(3, deck.Cards.Count);
            Assert.All(threads, x => Assert.Equal(System.Environment.CurrentManagedThreadId, x));
        }

        [Fact]
        public void CheckAnswerAsksForASelectionThenTellsIncorrectFromCorrect()
        {
            var phone = OpenFoundations();

            // Toggling switch 1 and then switch 3 makes the selection [1, 3], which the last alert
            // reports as correct.
            Assert.StartsWith("ALERT Make a selection: Select an option\n", phone.Do("tap Check Answer"));
            phone.Do("toggle 1");
            Assert.StartsWith("ALERT Incorrect: Check your answers again!\n", phone.Do("tap Check Answer"));
            phone.Do("toggle 3");
            Assert.StartsWith("ALERT Correct: Review answers: [1, 3]\n", phone.Do("tap Check Answer"));
        }

        [Fact]
        public void ASwipeMovesTheCardThatCheckAnswerChecks()
        {
            var phone = OpenFoundations();
            var deck = (QuizDeckViewModel)((NavigationPage)((FlyoutPage)phone.App.MainPage).Detail).CurrentPage.BindingContext;

            // A left swipe steps the card index forward by one, to index 1, the second card, shown
            // with the "2." prefix from DisplayQuestion.
            Assert.Contains("2. What does elasticity let a system do?", phone.Do("swipe left"));
            Assert.Equal(1, deck.CurrentPositionIndex);
            phone.Do("toggle 2");
            Assert.StartsWith("ALERT Correct: Review answers: [2]\n", phone.Do("tap Check Answer"));
        }

        [Fact]
        public void ADeckThatCannotBeLoadedGivesTheExceptionAlert()
        {
            // The metadata now points the decks at a folder without their files, so loading
            // Foundations fails and the app reports it in an alert titled Exception.
            var phone = QuizData.Start(QuizData.Decks + "missing/");
            phone.Do("tap Login");
            phone.Do("menu");

            Assert.Contains("ALERT Exception: ", QuizData.Until(phone, "tap Foundations", "ALERT Exception: "));
        }

        [Fact]
        public void WithTheServerOutOfReachTheMenuComesFromTheBundledMetadata()
        {
            // Null deletes the metadata file, so reading METADATA_URL fails and the menu comes
            // from the metadata bundled with the app.
            var phone = QuizData.Start(null);
            phone.Do("tap Login");

            var menu = ((FlyoutPage)phone.App.MainPage).Flyout.FindByName<ListView>("ListView");
            var decks = ((IEnumerable<Grouping<string, LazyLoadedPage>>)menu.ItemsSource)
                .SelectMany(x => x).Select(x => x.Data).OfType<Service>().Select(x => x.Uri);
            Assert.Equal(new[] { "https://quiz-data.example/foundations.json", "https://quiz-data.example/architecture.json" }, decks);
        }
    }
}
