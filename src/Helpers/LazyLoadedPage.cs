/*
 * Plain holder that describes a page for later use. It groups the title, icon, page instance, view
 * model type, extra data and tab group index.
 */
using System;
using Xamarin.Forms;

namespace bellatia.csa.Helpers
{
    public class LazyLoadedPage
    {
        public string Title { get; set; }
        public string Icon { get; set; }
        public Page Page { get; set; }
        public Type ViewModelType { get; set; }
        public object Data { get; set; }
        /// <summary>
        /// Only code inside this assembly can set it.
        /// </summary>
        public string Group { get; internal set; }
        public int TabGroupIndex { get; set; }
    }
}
