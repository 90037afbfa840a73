// Stand-in for the Xamarin.FFImageLoading.Forms package, which is not served here: it holds
// what the XAML sets; loading and drawing the image is a renderer's work and is not rebuilt.
using System.Collections.Generic;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : View
    {
        public ImageSource Source { get; set; }
        public ImageSource LoadingPlaceholder { get; set; }
        public ImageSource ErrorPlaceholder { get; set; }
        public bool DownsampleToViewSize { get; set; }
        public Aspect Aspect { get; set; }
        public List<object> Transformations { get; } = new List<object>();
    }
}
