using Newtonsoft.Json;
using System.Collections.Generic;

namespace bellatia.csa.Models
{
    public class DeckItem
    {
        public int Id { get; set; }
        public string QuestionText { get; set; }
        /// <summary>
        /// Not read from JSON; e.g. Id 2 displays as "2. " plus QuestionText.
        /// </summary>
        [JsonIgnore]
        public string DisplayQuestion => string.Format("{0}. {1}", Id, QuestionText);
        public List<OptionItem> Options { get; set; }
        public List<int> Answers { get; set; }
    }
}
