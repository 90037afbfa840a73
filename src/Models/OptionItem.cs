/*
 * One answer option for a question, as read from quiz JSON.
 */
using Newtonsoft.Json;

namespace bellatia.csa.Models
{
    public class OptionItem
    {
        public int Id { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Excluded from JSON and built on each read, so Id 2 with Text "Blue" shows as "2. Blue".
        /// </summary>
        [JsonIgnore]
        public string DisplayOption => string.Format("{0}. {1}", Id, Text);
        /// <summary>
        /// UI selection state only; it is neither read from JSON nor written to it.
        /// </summary>
        [JsonIgnore]
        public bool IsSelected { get; set; }
    }
}
