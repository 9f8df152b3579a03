using System;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists.Design
{
	/// <summary>
	/// This converter converts the value to Item image index int
	/// </summary>
	internal class MultiListImageIndexConverter : System.Windows.Forms.ImageIndexConverter
	{
		/// <summary>
		/// Converts the given object from string to an int value
		/// </summary>
		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			object returnValue;

			if (value is string)
			{
				// "(none)" and the empty string both mean no image and map to -1, the value
				// ConvertTo turns back into "(none)".
				if ((string)value != "(none)" && (string)value != "")
				{
					try
					{
						// int.Parse uses the current culture, not the culture argument; overflow
						// and bad text fall to the catch below.
						returnValue = int.Parse((string)value);
					}
						// if the number is too big or small (or not a number at all),
						// override the values with our default value for this property
					catch
					{
						returnValue = -1;
					}
				}
				else { return -1; }

				return returnValue;
			}
			// Non-string input gives null rather than falling back to the base converter.
			return null;
		}

		/// <summary>
		/// Converts the given value from an int to a string.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (value is int)
			{
				// Any negative index, not only -1, is shown as "(none)", so text round trips turn
				// it into -1.
				if ((int)value >= 0) { return ((int)value).ToString(); }
				else { return "(none)"; }
			}
			return null;
		}

		/// <summary>
		/// Return the standard set of values that are allowable
		/// </summary>
		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			System.Collections.ArrayList intValues = new System.Collections.ArrayList();
			System.Windows.Forms.ImageList imageList = null;
			MultiList multiList = null;

			if (context.Instance != null)
			{
				// An item finds its image list through its Parent; an item with no parent leaves
				// the list empty.
				if (context.Instance is MultiListItem) { multiList = ((MultiListItem)context.Instance).Parent; }
				else if (context.Instance is MultiList) { multiList = ((MultiList)context.Instance); }
			}

			if (multiList != null)
			{
				System.ComponentModel.PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(multiList);
				System.ComponentModel.PropertyDescriptor pd;
				// The ImageList is read by property name through TypeDescriptor, so renaming that
				// property on MultiList silently gives an empty list.
				if ((pd = pdc.Find("ImageList", false)) != null) { imageList = (System.Windows.Forms.ImageList)pd.GetValue(multiList); }

				if (imageList != null)
				{
					// populate the array list
					for (int i = 0; i < imageList.Images.Count; i++) { intValues.Add(i); }

					// finally, add in our value for (none)
					intValues.Add((int)(-1));
				}
			}

			// return the standard values collection
			return new System.ComponentModel.TypeConverter.StandardValuesCollection(intValues);
		}


		/// <summary>
		/// Overriden to support the standard values that we provide
		/// </summary>
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			// Without an instance there is no parent list to read images from, so no drop-down is
			// offered.
			if (context.Instance != null) { return true; }

			return false;
		}

	}
}
