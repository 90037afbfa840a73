using System;
using System.IO;

namespace bellatia.csa.Tests
{
    /// <summary>
    /// Hands the app the quiz data of stubs/quiz-data as files: METADATA_URL, which the app reads
    /// once, names a metadata file that lists the decks copied beside the tests.
    /// </summary>
    static class QuizData
    {
        public static readonly string Decks = Path.Combine(AppContext.BaseDirectory, "quiz-data") + "/";

        static readonly string MetadataPath = Path.Combine(Path.GetTempPath(), "bellatia.csa-metadata-" + Environment.ProcessId + ".json");

        static QuizData()
        {
            Environment.SetEnvironmentVariable("METADATA_URL", new Uri(MetadataPath).AbsoluteUri);
        }

        public static Phone.Phone Start()
        {
            return Start(Decks);
        }

        /// <summary>
        /// Starts the phone with metadata that lists the decks of the given folder, or with no
        /// metadata to be had when the folder is null.
        /// </summary>
        public static Phone.Phone Start(string decks)
        {
            if (decks == null)
                File.Delete(MetadataPath);
            else
                File.WriteAllText(MetadataPath, File.ReadAllText(Decks + "metadata.json")
                    .Replace("http://localhost:8765/", new Uri(decks).AbsoluteUri));
            return new Phone.Phone();
        }

        /// <summary>
        /// Runs the command, then shows the screen again until the text appears, for work that the
        /// app does in the background; gives all that was shown.
        /// </summary>
        public static string Until(Phone.Phone phone, string command, string text)
        {
            var shown = phone.Do(command);
            for (var tries = 0; tries < 20 && !shown.Contains(text); tries++)
                shown += phone.Do("");
            return shown;
        }
    }
}
