// Stand-in for the Com.Airbnb.Xamarin.Forms.Lottie package, which is not served here: it holds
// what the XAML sets; playing the animation is a renderer's work and is not rebuilt.
using Xamarin.Forms;

namespace Lottie.Forms
{
    public class AnimationView : View
    {
        public string Animation { get; set; }
        public bool AutoPlay { get; set; }
        public bool Loop { get; set; }
    }
}
