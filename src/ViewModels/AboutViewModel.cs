/*
 * View model for the about page. It exposes a fixed biography text and an empty title. GetEulaHtml
 * reads an HTML document embedded in the assembly.
 */
using System;
using System.IO;
using System.Reflection;
using FreshMvvm;

namespace bellatia.csa.ViewModels
{

    public class AboutViewModel : FreshBasePageModel
    {
        string _aboutText;
        /// <summary>
        /// Compares ordinally and raises a change notification only when the text actually differs.
        /// </summary>
        public string AboutText
        {
            get { return _aboutText; }
            set
            {
                if (string.Equals(_aboutText, value, StringComparison.Ordinal))
                    return;
                _aboutText = value;
                RaisePropertyChanged("AboutText");
            }
        }

        public string Title => "";

        public AboutViewModel()
        {
            // Assigns through the property so the initial value also raises a change notification.
            AboutText = @"Ralridex has a Masters Degree in Software Engineering. Ralridex has been in the mobile space since the late 2007s and has 14yrs+ enterprise experience. He has been instrumental in helping several large firms, always looking to push the envelope further. Quite recently Ralridex has been a CTO / Director of Software Engineering for several startups. You can find him on linkedin and various other social media platforms.";
        }
        /// <summary>
        /// Returns null when the resource is not in the assembly; otherwise it returns the whole
        /// file as one string.
        /// </summary>
        static string GetEulaHtml()
        {
            var assembly = typeof(AboutViewModel).GetTypeInfo().Assembly;
            Stream stream = assembly.GetManifestResourceStream("bellatia.csa.Data.eula.html");
            string text = string.Empty;

            if(stream == null)
            {
                return null;
            }

            using(var reader = new StreamReader(stream))
            {
                text = reader.ReadToEnd();
            }

            return text;
        }
    }
}
