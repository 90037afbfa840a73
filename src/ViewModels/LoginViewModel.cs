/*
 * Login view model. It holds the phone number and passcode that the page binds to, and a command
 * that swaps the app's root navigation to the main stack.
 */
using System;
using FreshMvvm;
using Xamarin.Forms;

namespace bellatia.csa.ViewModels
{
    public class LoginViewModel : FreshBasePageModel
    {
        string _phoneNumber;
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                if (string.Equals(_phoneNumber, value, StringComparison.Ordinal))
                    return;
                _phoneNumber = value;
                RaisePropertyChanged("PhoneNumber");
            }
        }

        string _passCode;
        public string Passcode
        {
            get { return _passCode; }
            set
            {
                if (string.Equals(_passCode, value, StringComparison.Ordinal))
                    return;
                _passCode = value;
                RaisePropertyChanged("Passcode");
            }
        }

        /// <summary>
        /// Declared with new, so it hides any inherited Title member; code that reaches this object
        /// through the base type does not see this value.
        /// </summary>
        public new string Title => "";

        /// <summary>
        /// Creates a new Command each time it is read.
        /// </summary>
        public Command LoginCommand
        {
            get
            {
                return new Command(Login);
            }
        }

        public LoginViewModel() { }
        /// <summary>
        /// Switches root navigation straight to the main navigation stack without reading
        /// PhoneNumber or Passcode.
        /// </summary>
        private void Login()
        {
            CoreMethods.SwitchOutRootNavigation(App.NavigationStacks.MainNavStack);
        }
    }
}
