/*
 * Lets the designer edit an image index as text and pick it from a list. Strings parse to ints,
 * and ints print as strings, with negatives shown as "(none)". The choices are every index of the
 * owning list's image list, followed by -1.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists.Design
{
	/// <summary>
	/// Converts image indexes of the OutlookList image list for the designer.
	/// </summary>
	internal class OutlookListImageIndexConverter : ImageIndexConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture,
			object value)
		{
			object returnval;

			if( (value is string) )
			{
				// "(none)" and "" both mean no image and give -1. Other text is parsed, so "3"
				// gives 3, and text that is not a whole number, such as "abc", also gives -1.
				if( ((string)value != "(none)") && ((string)value != "") )
				{
					try
					{
						returnval = int.Parse((string)value);
					}
					catch
					{
						returnval = -1;
					}
				}
				else
				{
					return -1;
				}
			}
			else
			{
				return null;
			}
			return returnval;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
			object value, Type destinationType)
		{
			// destinationType is not checked: 2 gives "2", -1 gives "(none)", and a value that is
			// not an int gives null.
			if( value is int )
			{
				if( (int)value >= 0 )
				{
					return ((int)value).ToString();
				}
				else
				{
					return "(none)";
				}
			}
			return null;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList objects = new ArrayList();

			ImageList il = null;

			if(context.Instance != null)
			{
				OutlookList parent = null;
				// A column, a cell or the list itself each lead to the owning list; for any other
				// instance no values are offered.
				if(context.Instance is OutlookListColumn)
				{
					parent = ((OutlookListColumn)context.Instance).Parent;
				}
				else if(context.Instance is OutlookListCell)
				{
					parent = ((OutlookListCell)context.Instance).Parent;
				}
				else if(context.Instance is OutlookList)
				{
					parent = (OutlookList)context.Instance;
				}

				if(parent != null)
				{
					PropertyDescriptorCollection propColl = TypeDescriptor.GetProperties(parent);
					PropertyDescriptor prop = null;
					if( (prop = propColl.Find("ImageList", false)) != null)
					{
						il = (ImageList)prop.GetValue(parent);
					}
					if(il != null)
					{
						for(int i = 0; i < il.Images.Count; i ++)
						{
							objects.Add(i);
						}
						// With three images the choices are 0, 1, 2, -1, and the last one is shown
						// as "(none)".
						objects.Add(-1);
					}
				}
			}

			return new StandardValuesCollection(objects);
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			if(context.Instance != null)
			{
				return true;
			}
			return false;
		}
	}
}
