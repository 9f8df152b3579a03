using System;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Collections;
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.EntrySet.Lists.Design
{
    /// <summary>
    /// Provides an explicit TypeConverter for the PictureList control
    /// </summary>
    internal class PictureListImageIndexConverter : ImageIndexConverter
    {
        /// <summary>
        /// Overrides <see cref="TypeConverter"/>
        /// </summary>
        /// <param name="context">see base class</param>
        /// <param name="culture">see base class</param> 
        /// <param name="value">see base class</param> 
        /// <returns>see base class</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            object newValue;

            // Determine if the value is a String
            if (value is string)
            {
                // Determine if value is "(none)"
                if ((string)value != "(none)" && (string)value != "")
                {
                    try
                    {
                        newValue = int.Parse((string)value);
                    }
                    catch
                    {
                        newValue = -1;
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
            return newValue;
        }

        /// <summary>
        /// Overrides <see cref="TypeConverter"/>
        /// </summary>
        /// <param name="context">see base class</param>
        /// <param name="culture">see base class</param>
        /// <param name="value">see base class</param>
        /// <param name="destinationType">see base class</param>
        /// <returns>see base class</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Determine if value is numeric
            if (value is int)
            {
                // Determine if value is negative
                if ((int)value >= 0)
                {
                    return (string)((int)value).ToString();
                }
                return "(none)";
            }
            return null;
        }

        /// <summary>
        /// Overrides <see cref="TypeConverter"/>
        /// </summary>
        /// <param name="context">see base class</param>
        /// <returns>see base class</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ArrayList list_Values = new ArrayList();
            ImageList list_Images = null;

            if (context.Instance != null)
            {
                PictureList listVal = null;

                if (context.Instance is PictureListItem)
                {
                    listVal = ((PictureListItem)context.Instance).Parent;
                }
                else if (context.Instance is PictureList)
                {
                    listVal = (PictureList)context.Instance;
                }

                if (listVal != null)
                {
                    PropertyDescriptorCollection propColl = TypeDescriptor.GetProperties(listVal);
                    PropertyDescriptor propDesc;
                    if((propDesc = propColl.Find("ImageList", false)) != null)
                    {
                        list_Images = (ImageList)propDesc.GetValue(listVal);
                    }
                    if (list_Images != null)
                    {
                        for (int i = 0; i < list_Images.Images.Count; i++)
                        {
                            list_Values.Add(i);
                        }

                        list_Values.Add(-1);
                    }
                }
            }

            return new StandardValuesCollection(list_Values);
        }

        /// <summary>
        /// Overrides <see cref="TypeConverter"/>
        /// </summary>
        /// <param name="context">see base class</param>
        /// <returns>see base class</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            if (context.Instance != null)
            {
                return true;
            }
            return false;
        }
    }
}
