/*
 * Converts image-index property values between int and display text for the property grid, showing
 * "(none)" for any negative index. It also offers the indexes of the images in the edited object's
 * ImageList property as a drop-down list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Lists.Design
{
	internal class ImageIndexConverter : System.Windows.Forms.ImageIndexConverter
	{
		#region IImageListConverter Members

		/// <summary>
		/// Non-string input gives null. "(none)", the empty string and any text int.Parse rejects
		/// all become -1, so "4" gives 4 and "abc" gives -1.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string)
			{
				if ((((string) value) != "(none)") && (((string) value) != ""))
				{
					try
					{
						return int.Parse((string) value);
					}
					catch
					{
						return -1;
					}
				}
				return -1;
			}
			return null;
		}
		/// <summary>
		/// The destination type is not checked. A non-negative int becomes its digits and a
		/// negative one becomes "(none)", which ConvertFrom reads back as -1. Non-int values give
		/// null.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (value is int)
			{
				if (((int) value) >= 0)
				{
					return ((int) value).ToString();
				}
				return "(none)";
			}
			return null;
		}
		/// <summary>
		/// With an ImageList of three images the list is 0, 1, 2, -1. With no instance, or no
		/// ImageList value, it is empty.
		/// </summary>
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{

		    ArrayList arrayList = new ArrayList();
			ImageList imageList = null;
			if (context.Instance != null)
			{
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(context.Instance);
				PropertyDescriptor imageListProperty;
				// The list is looked up by a property named exactly ImageList, matched
				// case-sensitively.
				if ((imageListProperty = properties.Find("ImageList", false)) != null)
				{
					imageList = (ImageList) imageListProperty.GetValue(context.Instance);
				}

				if (imageList != null)
				{
					for (int i = 0; i < imageList.Images.Count; i++)
					{
						arrayList.Add(i);
					}
					arrayList.Add(-1);
				}

				return new TypeConverter.StandardValuesCollection(arrayList);
			}

			return new TypeConverter.StandardValuesCollection(arrayList);
		}
		/// <summary>
		/// The drop-down is offered only when an object is being edited.
		/// </summary>
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			if (context.Instance != null)
			{
				return true;
			}
			return false;
		}
		#endregion
	}
}
