/*
 * Base view model that runs a task while showing a loading dialog. IsBusy marks that a run is in
 * progress. A second RunSafe call returns at once while IsBusy is set. The dialog service arrives
 * through the constructor and is stored in the public PageDialog field.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using FreshMvvm;
using Xamarin.Forms;

namespace bellatia.csa.ViewModels
{
    public class BaseViewModel : FreshBasePageModel
    {

        public IUserDialogs PageDialog;

        bool isBusy;
        /// <summary>
        /// Raises a change notification only on a real change, so the UI can bind to it, for
        /// example to disable controls.
        /// </summary>
        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                if (isBusy == value)
                    return;
                isBusy = value;
                RaisePropertyChanged("IsBusy");
            }
        }

        public BaseViewModel(IUserDialogs dialogs)
        {
            PageDialog = dialogs;
        }

        /// <summary>
        /// An overlapping call returns without awaiting its task, so errors from that task are
        /// never shown. A null loadingMessage shows "Working".
        /// </summary>
        public async Task RunSafe(Task task, bool ShowLoading = true, string loadingMessage = null)
        {
            if (IsBusy)
                return;

            try
            {
                IsBusy = true;

                if (ShowLoading)
                {
                    PageDialog.ShowLoading(loadingMessage ?? "Working");
                }

                // Any exception from the task is shown as a connection alert; finally clears the
                // IsBusy this call set and hides the loading dialog when ShowLoading is set.
                await task;

            }
            catch (Exception ex)
            {
                IsBusy = false;
                PageDialog.HideLoading();
                await Application.Current.MainPage.DisplayAlert("Error", "Check your internet connection", "OK");
            }
            finally
            {
                IsBusy = false;

                if (ShowLoading)
                    PageDialog.HideLoading();
            }
        }
    }
}
