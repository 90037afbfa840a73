/*
 * Declares a label subclass that adds nothing beyond Label.
 */
using Xamarin.Forms;

namespace bellatia.csa.Controls
{
    public class SelectableLabel : Label
    {
        public SelectableLabel()
        {
        }
    }
}
