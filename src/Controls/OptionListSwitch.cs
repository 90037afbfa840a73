/*
 * Extends the Xamarin.Forms switch with a bindable OptionItem, so each switch carries the item it
 * stands for; the item defaults to null.
 */
using System;
using Xamarin.Forms;
using bellatia.csa.Models;

namespace bellatia.csa.Controls
{
	public class OptionListSwitch : Switch
	{
		#region Custom OptionListItem

		public static readonly BindableProperty OptionListItemProperty = BindableProperty.Create (

			propertyName: "OptionListItem",
			returnType: typeof(OptionItem),
			declaringType: typeof(OptionListSwitch),
			defaultValue: null);

		public OptionItem OptionListItem {
			get {
				return (OptionItem)GetValue (OptionListItemProperty);
			}
			set {
                
				// object.Equals accepts null on either side, so assigning null while the item is
				// already null returns without raising a change.
				if (object.Equals (OptionListItem, value))
					return;
                
				SetValue (OptionListItemProperty, value);
				OnPropertyChanged ("OptionListItem");
			}
		}

		#endregion

		public OptionListSwitch()
		{
		}
	}
}
