/*
 * Downloads JSON over HTTP with a blocking WebClient call and deserializes it into the requested
 * type.
 */
using Newtonsoft.Json;
using System.Net;

namespace bellatia.csa.Services
{
    public static class ServiceHelper
    {
        /// <summary>
        /// Read once, when the class is first used; the METADATA_URL environment variable takes
        /// priority over the built-in default.
        /// </summary>
        static string METADATA_URL = System.Environment.GetEnvironmentVariable("METADATA_URL") ?? "https://quiz-data.example/metadata.json";

        /// <summary>
        /// Any download or parse error falls back to the metadata embedded in the assembly. A
        /// download that deserializes to null is returned as null and does not fall back.
        /// </summary>
        public static Models.Metadata GetMetaData()
        {
            try
            {
                using (var client = new WebClient())
                {
                    return JsonConvert.DeserializeObject<Models.Metadata>(client.DownloadString(METADATA_URL));
                }
            }
            catch
            {
                return Helpers.JsonFileReader.GetObjectByFile<Models.Metadata>("bellatia.csa.Data.metadata.json");
            }
        }

        /// <summary>
        /// Any download or parse failure returns default(T), so callers must handle null for
        /// reference types.
        /// </summary>
        public static T GetJsonDataFromUri<T>(string url)
        {
            try
            {
                using(var client = new WebClient())
                {
                    return JsonConvert.DeserializeObject<T>(client.DownloadString(url));
                }
            }
            catch
            {
                return default(T);
            }
        }
    }
}
