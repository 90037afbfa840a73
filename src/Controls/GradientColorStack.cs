/*
 * Lays out its children in a stack and holds the colour settings that the platform renderers read
 * for a gradient. ColorsList is a comma-separated hex string, and Colors parses it again on every
 * read. Setting ColorsList to a different value raises change notifications for both Colors and
 * ColorsList, so bindings on the parsed array refresh as well. Mode holds a separate setting with
 * its own change notification.
 */
using Xamarin.Forms;

namespace bellatia.csa.Controls
{
    public class GradientColorStack : StackLayout
    {
        string _colorsList;
        public string ColorsList
        {
            get
            {
                return _colorsList;
            }
            set
            {
                if (string.Equals(_colorsList, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _colorsList = value;
                OnPropertyChanged("Colors");
                OnPropertyChanged("ColorsList");
            }
        }

        /// <summary>
        /// Splits on commas, trims each part and parses it as hex, so "#FF0000, #0000FF" yields two
        /// colours; the getter throws if ColorsList is still null.
        /// </summary>
        public Color[] Colors
        {
            get
            {
                var colStrings = ColorsList.Split(',');
                Color[] colors = new Color[colStrings.Length];
                for (var i = 0; i < colStrings.Length; i++)
                {
                    colors[i] = Color.FromHex(colStrings[i].Trim());
                }

                return colors;
            }
        }

        GradientColorStackMode _mode;
        public GradientColorStackMode Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                if (_mode == value)
                {
                    return;
                }

                _mode = value;
                OnPropertyChanged("Mode");
            }
        }
    }
}
