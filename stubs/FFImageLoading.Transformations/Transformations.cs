// Stand-in for the Xamarin.FFImageLoading.Transformations package, which is not served here:
// the transformations that the XAML names; applying them is a renderer's work and is not rebuilt.
namespace FFImageLoading.Transformations
{
    public class CornersTransformation
    {
    }

    public class CircleTransformation
    {
    }
}
