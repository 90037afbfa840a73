/*
 * Loads JSON embedded in this assembly as a resource and deserializes it. Neither method lets an
 * exception escape. ReadFile always returns a deck and puts a one-question placeholder deck in
 * place of a missing, empty, unparsable or null result. GetObjectByFile returns default(T) in
 * those same cases.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;

namespace bellatia.csa.Helpers
{
    public static class JsonFileReader
    {
        public static Models.QuizDeck ReadFile(string filename)
        {
            try
            {
                // If no resource has that name, the stream is null and the StreamReader
                // constructor throws, so control reaches the catch below.
                Stream stream = typeof(JsonFileReader).GetTypeInfo().Assembly.GetManifestResourceStream(filename);
                string file = "";

                using (var reader = new StreamReader(stream))
                {
                    file = reader.ReadToEnd();
                }

                if (string.IsNullOrEmpty(file))
                {
                    return EmptyDeck();
                }

                var deck = JsonConvert.DeserializeObject<Models.QuizDeck>(file);

                if (deck == null)
                {
                    return EmptyDeck();
                }
                else
                {
                    return deck;
                }
            }
            catch(Exception e)
            {
                // The exception message is appended to the placeholder question so the failure
                // shows in the quiz UI.
                return EmptyDeck(e.Message);
            }
        }

        /// <summary>
        /// Builds a deck whose single item has Id 1 and question text "No Questions were found. "
        /// followed by the message.
        /// </summary>
        static Models.QuizDeck EmptyDeck(string message = "")
        {
            return new Models.QuizDeck()
            {
                DeckTitle = "Quiz Deck Unavailable",
                DeckItems = new ObservableCollection<Models.DeckItem>()
                {
                    new Models.DeckItem(){ Id = 1, QuestionText = "No Questions were found. " + message }
                }
            };
        }

        /// <summary>
        /// Follows the same steps as ReadFile but works for any type and signals every failure with
        /// default(T).
        /// </summary>
        public static T GetObjectByFile<T>(string filename)
        {
            try
            {
                Stream stream = typeof(JsonFileReader).GetTypeInfo().Assembly.GetManifestResourceStream(filename);
                string file = string.Empty;

                using (var reader = new StreamReader(stream))
                {
                    file = reader.ReadToEnd();
                }

                if (string.IsNullOrEmpty(file))
                {
                    return default(T);
                }

                var result = JsonConvert.DeserializeObject<T>(file);

                if (result == null)
                {
                    return default(T);
                }
                else
                {
                    return result;
                }
            }
            catch
            {
                return default(T);
            }
        }
    }
}
