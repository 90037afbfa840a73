// Stand-in for the FreshMvvm package, which is not served here: the page model base, the
// page/page model resolver, named registration and the core methods that the app calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FreshMvvm
{
    public class FreshIOC
    {
        public static FreshIOC Container { get; } = new FreshIOC();

        readonly Dictionary<Tuple<Type, string>, object> _instances = new Dictionary<Tuple<Type, string>, object>();

        public void Register<T>(T instance, string name = "") where T : class
        {
            _instances[Tuple.Create(typeof(T), name)] = instance;
        }

        public T Resolve<T>(string name = "") where T : class
        {
            return (T)_instances[Tuple.Create(typeof(T), name)];
        }
    }

    public interface IFreshPageModelMapper
    {
        string GetPageTypeName(Type pageModelType);
    }

    public static class FreshPageModelResolver
    {
        public static IFreshPageModelMapper PageModelMapper { get; set; }

        public static Page ResolvePageModel<T>(object initData = null) where T : FreshBasePageModel
        {
            return ResolvePageModel(typeof(T), initData);
        }

        public static Page ResolvePageModel(Type pageModelType, object initData)
        {
            // Builds the page model with Activator, so it needs a public parameterless
            // constructor; FreshMvvm resolves page models from its IoC container instead.
            var pageModel = (FreshBasePageModel)Activator.CreateInstance(pageModelType);
            var pageType = Type.GetType(PageModelMapper.GetPageTypeName(pageModelType), true);
            var page = (Page)Activator.CreateInstance(pageType);
            page.BindingContext = pageModel;
            pageModel.CoreMethods = new PageModelCoreMethods(page);
            pageModel.Init(initData);
            return page;
        }
    }

    public class FreshNavigationContainer : NavigationPage
    {
        public FreshNavigationContainer(Page page, string navigationServiceName) : base(page)
        {
            FreshIOC.Container.Register<Page>(this, navigationServiceName);
        }
    }

    public class FreshBasePageModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public PageModelCoreMethods CoreMethods { get; set; }

        public virtual void Init(object initData)
        {
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class PageModelCoreMethods
    {
        readonly Page _page;

        public PageModelCoreMethods(Page page)
        {
            _page = page;
        }

        public Task DisplayAlert(string title, string message, string cancel)
        {
            return _page.DisplayAlert(title, message, cancel);
        }

        /// <summary>
        /// Resolves a Page by name here, where FreshMvvm resolves an IFreshNavigationService by
        /// that name and makes it the main page.
        /// </summary>
        public void SwitchOutRootNavigation(string navigationServiceName)
        {
            Application.Current.MainPage = FreshIOC.Container.Resolve<Page>(navigationServiceName);
        }
    }
}
