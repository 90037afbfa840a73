/*
 * View model for the welcome page. It has a fixed title of "Welcome" and an intro text that raises
 * change notifications. The constructor sets nothing, so IntroText starts as null until it is
 * assigned.
 */
using System;
using FreshMvvm;

namespace bellatia.csa.ViewModels
{
    public class IntroViewModel : FreshBasePageModel
    {
        public string Title => "Welcome";

        string _introText;
        public string IntroText
        {
            get { return _introText; }
            set
            {
                if (string.Equals(_introText, value, StringComparison.Ordinal))
                    return;
                _introText = value;
                RaisePropertyChanged("IntroText");
            }
        }

        public IntroViewModel()
        {
        }
    }
}
