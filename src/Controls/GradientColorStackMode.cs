/*
 * Names eight directions a gradient can run: four toward edges and four toward corners.
 */
using Xamarin.Forms;
using FreshMvvm;

namespace bellatia.csa.Controls
{
    public enum GradientColorStackMode
    {
        ToRight,
        ToLeft,
        ToTop,
        ToBottom,
        ToTopLeft,
        ToTopRight,
        ToBottomLeft,
        ToBottomRight,
    }
}
