/*
 * XAML markup extension that turns a resource name into an image loaded from an embedded resource.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace bellatia.csa.Controls
{
    [ContentProperty("Source")]
    public class ImageResourceExtension : IMarkupExtension
    {
        public string Source { get; set; }

        #region IMarkupExtension implementation
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // Without a Source the markup gets null rather than an image.
            if (Source == null)
            {
                return null;
            }

            return ImageSource.FromResource(Source);
        }
        #endregion
    }
}
