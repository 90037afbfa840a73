/*
 * A titled set of quiz items deserialized from JSON.
 */
using System.Collections.ObjectModel;

namespace bellatia.csa.Models
{
    public class QuizDeck
    {
        public string DeckTitle { get; set; }
        /// <summary>
        /// Computed from DeckItems, so reading it throws when DeckItems is null.
        /// </summary>
        public int DeckItemCount => DeckItems.Count;
        public ObservableCollection<DeckItem> DeckItems { get; set; }
    }
}
