// Stand-in for the XFGloss package, which is not served here: it holds the page gradient that
// the XAML sets; drawing it is a renderer's work and is not rebuilt.
using System.Collections.Generic;
using Xamarin.Forms;

namespace XFGloss
{
    public static class ContentPageGloss
    {
        public static readonly BindableProperty BackgroundGradientProperty =
            BindableProperty.CreateAttached("BackgroundGradient", typeof(Gradient), typeof(ContentPageGloss), null);

        public static Gradient GetBackgroundGradient(BindableObject page)
        {
            return (Gradient)page.GetValue(BackgroundGradientProperty);
        }
    }

    [ContentProperty("Steps")]
    public class Gradient
    {
        public int Rotation { get; set; }
        public List<GradientStep> Steps { get; } = new List<GradientStep>();
    }

    public class GradientStep
    {
        public Color StepColor { get; set; }
        public double StepPercentage { get; set; }
    }
}
