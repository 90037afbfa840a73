/*
 * Extends the Xamarin.Forms label with two bindable properties: a corner radius that defaults to
 * 12.0 and a background color that defaults to Color.Default. Each property is backed by a static
 * BindableProperty and exposed through a CLR wrapper.
 */
using Xamarin.Forms;

namespace bellatia.csa.Controls
{
	public class CurvedLabel : Label
    {
        public CurvedLabel ()
		{
		}

		#region Custom Corner Radius

		/// <summary>
		/// Bindings and styles write through SetValue directly, so the equality check in the
		/// wrapper setter below only runs for code that assigns the property.
		/// </summary>
		public static readonly BindableProperty CurvedCornerRadiusProperty = BindableProperty.Create (
			
			propertyName: "CurvedCornerRadius",
			returnType: typeof(double),
			declaringType: typeof(CurvedLabel),
			defaultValue: 12.0);

		public double CurvedCornerRadius {
			get {
				return (double)GetValue (CurvedCornerRadiusProperty);
			}
			set {
                
				// The doubles are compared exactly, so any difference, such as 12.0 to 12.5, goes
				// on to SetValue.
				if (CurvedCornerRadius == value)
					return;
                
				SetValue (CurvedCornerRadiusProperty, value);
				OnPropertyChanged ("CurvedCornerRadius");
			}
		}

		#endregion

		#region Custom Background color

		public static readonly BindableProperty CurvedBackgroundColorProperty = BindableProperty.Create (
			
			propertyName: "CurvedBackgroundColor",
			returnType: typeof(Color),
			declaringType: typeof(CurvedLabel),
			defaultValue: Color.Default);

		public Color CurvedBackgroundColor {
			get {
				return (Color)GetValue (CurvedBackgroundColorProperty);
			}
			set {
                
				if (CurvedBackgroundColor == value)
					return;
                
				SetValue (CurvedBackgroundColorProperty, value);
				OnPropertyChanged ("CurvedBackgroundColor");
			}
		}

		#endregion
	}
}
