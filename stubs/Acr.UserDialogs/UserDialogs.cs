// Stand-in for the Acr.UserDialogs package, which is not served here. The loading overlay is
// drawn by the platform, which is not rebuilt: showing and hiding it do nothing here.
namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        void ShowLoading(string title);
        void HideLoading();
    }

    public class UserDialogs : IUserDialogs
    {
        public static IUserDialogs Instance { get; } = new UserDialogs();

        public void ShowLoading(string title)
        {
        }

        public void HideLoading()
        {
        }
    }
}
