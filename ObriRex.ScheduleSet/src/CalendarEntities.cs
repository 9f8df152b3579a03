using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Reflection;
using System.Windows.Forms;

using ObriRex.ScheduleSet.Calendars.Design;

namespace ObriRex.ScheduleSet.Calendars
{
    /// <summary>
    /// Represents an individual item in the DatePicker for .NET colelction of dates. 
    /// </summary>
    [Serializable]
    [ToolboxItem(false)]
    [TypeConverter(typeof(CalendarDateItemConverter))]
    [DesignTimeVisible(false)]
    public class CalendarDateItem: ImageListProvider, IStyleNamesProvider, ICategoryNamesProvider
    {
        /// <summary>
        /// Instantiates ne instance of the DateItem object. 
        /// </summary>
        public CalendarDateItem()
        {
            // The parameterless constructor leaves the category null. Style is assigned through
            // the property so that the item subscribes to the style's events from the start.
            m_Date=DateTime.Today;
            Style=new CalendarDateItemLocalStyle();
        }

        /// <summary>
        /// Instantiates ne instance of the DateItem object with specific date. 
        /// </summary>
        /// <param name="date">Date of the item.</param>
        public CalendarDateItem(DateTime date): this(date, null)
        {
        }

        /// <summary>
        /// Instantiates ne instance of the DateItem object with specific date. 
        /// </summary>
        /// <param name="date">Date of the item.</param>
        internal CalendarDateItem(DateTime date, RosterCategory category)
        {
            // Only this constructor strips the time of day. The Date setter stores whatever it is
            // given, so an item set later can carry a time part.
            m_Date=date.Date;
            m_Category=category;
            // Assigning through the property hooks the style events. The OnInvalidate it raises
            // reaches no one, since nothing can subscribe before construction ends.
            Style=new CalendarDateItemLocalStyle();
        }

        internal event EventHandler Invalidate;

        /// <summary>
        /// The event is internal, so only the owning control can listen. Without a subscriber a
        /// change is simply not reported.
        /// </summary>
        private void OnInvalidate()
        {
            if(Invalidate!=null)
                Invalidate(this, new EventArgs());
        }

        internal event ListEventHandler StyleNamesRequest;
        internal event ListEventHandler CategoryNamesRequest;
        internal event ImageListEventHandler ImageListRequest;

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object[] EditorStyleNames 
        {
            get
            {
                // A new list is built on every read. With no subscriber the result is an empty
                // array, never null. Several subscribers all append to the same list, so duplicate
                // names are possible.
                ArrayList list=new ArrayList();
                if(this.StyleNamesRequest!=null)
                    this.StyleNamesRequest(this, new ListEventArgs(list));

                return list.ToArray();
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object[] EditorCategoryNames
        {
            get
            {
                ArrayList list=new ArrayList();
                if(CategoryNamesRequest!=null)
                    CategoryNamesRequest(this, new ListEventArgs(list));

                return list.ToArray();
            }
        }

        /// <summary>
        /// Changes to the local style cause a redraw only while UseLocalStyle is true. Setting the
        /// flag raises its own invalidate, so edits made while it was off show once it turns on.
        /// </summary>
        private void m_LocalStyle_InvalidateStyle(object sender, EventArgs e)
        {
            if(m_UseLocalStyle)
                OnInvalidate();
        }

        /// <summary>
        /// Returns string that represents the DateItem. Used internally.
        /// </summary>
        /// <returns>The text of the item, or its short date when the text is empty.</returns>
        public override string ToString()
        {
            // Null, empty or whitespace-only text falls back to the date in the current culture's
            // short format.
            if(m_Text==null || m_Text.Trim()=="")
                return m_Date.ToShortDateString();
            
            return string.Format("{0}", m_Text);
        }
        private DateTime m_Date;
        /// <summary>
        /// Gets or sets the DateItem date.
        /// </summary>
        [Description("Gets or sets the DateItem date.")]
        public virtual DateTime Date 
        {
            get{return m_Date;}
            set 
            {
                // Any time-of-day part in value is kept as is.
                m_Date=value;
                OnInvalidate();
            }
        }

        private string m_StyleName="";
        /// <summary>
        /// The name of the style used for the date
        /// </summary>
        [EditorAttribute(typeof(DateItemStyleNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("The name of the style used for the date")]
        public virtual string StyleName
        {
            get{return m_StyleName;}
            set
            {
              m_StyleName=value;
              OnInvalidate();
            }
        }

        /// <summary>
        /// Text, Description and Tag do not raise Invalidate, so changing them does not redraw the
        /// calendar.
        /// </summary>
        private string m_Text;
        /// <summary>
        /// Text for the date, shown in the tooltip.
        /// </summary>
        [Description("Text for the date, shown in the tooltip.")]
        public string Text
        {
            get{return m_Text;}
            set{m_Text=value;}
        }

        private string m_Description;
        /// <summary>
        /// Description for the date.
        /// </summary>
        [Description("Description for the date.")]
        public string Description
        {
            get{return m_Description;}
            set{m_Description=value;}
        }

        private object m_Tag;
        /// <summary>
        /// Custom object associated with the date.
        /// </summary>
        [Description("Custom object associated with the date.")]
        [TypeConverter(typeof(System.ComponentModel.StringConverter))]
        public object Tag
        {
            get{return m_Tag;}
            set{m_Tag=value;}
        }

        private Image m_Image;
        /// <summary>
        /// Image for the date. Can be displayed in GridCalendar when DateAlignment is set to Date.
        /// </summary>
        [Description("Image for the date. Can be displayed in GridCalendar when DateAlignment is set to Date.")]
        public Image Image
        {
            get{return m_Image;}
            set
            {
                m_Image=value;	
                OnInvalidate();
            }
        }

        /// <summary>
        /// -1 is the default, so the designer serializes ImageIndex only when it differs from -1.
        /// </summary>
        private int m_ImageIndex=-1;
        /// <summary>
        /// Image for the date. Can be displayed in GridCalendar when DateAlignment is set to Date.
        /// </summary>
        [Editor(typeof(ImageIndexEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(Design.ImageIndexConverter))]
        [DefaultValue(-1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("Image for the date. Can be displayed in GridCalendar when DateAlignment is set to Date.")]
        public int ImageIndex
        {
            get{return m_ImageIndex;}
            set
            {
                m_ImageIndex=value;
                OnInvalidate();
            }
        }

        /// <summary>
        /// Gets the ImageList of the parent control.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageList ImageList
        {
            get
            {
                // This returns null both when no one subscribes and when the handler leaves
                // ImageList unset.
                if (ImageListRequest != null)
                {
                    ImageListEventArgs e=new ImageListEventArgs();
                    ImageListRequest(this, e);
                    return e.ImageList;
                } 
                else 
                    return null;
            }
        }

        internal RosterCategory _Category
        {
            get{return m_Category;}
            set{m_Category=value;}
        }
        private RosterCategory m_Category;

        private bool m_UseLocalStyle=false;
        /// <summary>
        /// When set to true, DateItem uses its individual style set in the Style property
        /// </summary>
        [Description("When set to true, DateItem uses its individual style set in the Style property")]
        [DefaultValue(false)]
        public bool UseLocalStyle
        {
            get{return m_UseLocalStyle;}
            set
            {
                m_UseLocalStyle=value;
                OnInvalidate();
            }
        }

        private CalendarDateItemLocalStyle m_LocalStyle;

        /// <summary>
        /// Gets or sets the style of the calendar header.
        /// </summary>
        [Description("Gets or sets the style of the calendar header.")]
        public CalendarDateItemLocalStyle Style
        {
            get{return m_LocalStyle;}
            set
            {
                // Both style events are removed from the old style before replacing it. Otherwise
                // a discarded or shared style would keep redrawing this item. Null is accepted,
                // and Style then returns null.
                if(m_LocalStyle!=null)
                {
                    m_LocalStyle.InvalidateStyle-=new EventHandler(this.m_LocalStyle_InvalidateStyle);
                    m_LocalStyle.RefreshLayout-=new EventHandler(this.m_LocalStyle_InvalidateStyle);                
                }
                m_LocalStyle=value;
                if(m_LocalStyle!=null)
                {
                    m_LocalStyle.InvalidateStyle+=new EventHandler(this.m_LocalStyle_InvalidateStyle);
                    m_LocalStyle.RefreshLayout+=new EventHandler(this.m_LocalStyle_InvalidateStyle);
                }
                OnInvalidate();
            }
        }
    }

    /// <summary>
    /// This is an internal copy of a date item used by the calendar. It hides Date and StyleName
    /// from the property grid.
    /// </summary>
    [Serializable]
    [DesignTimeVisible(false)]
    [ToolboxItem(false)]
    [TypeConverter(typeof(CalendarDayDateItemConverter))]
    class CalendarDayDateItem : CalendarDateItem
    {
        public CalendarDayDateItem() : base()
        {
        }

        /// <summary>
        /// Constructs the CalendarDayDateItem object out of existing one. Used internally.
        /// </summary>
        /// <param name="item"></param>
        internal CalendarDayDateItem(CalendarDateItem item)
        {
            // The implicit base() call first sets Date to today and creates a fresh style. These
            // assignments then overwrite the defaults. Date keeps any time part of the source.
            // UseLocalStyle, Style and the category are not copied. Image and Tag end up referring
            // to the same objects as the source.
            this.Date=item.Date;
            this.Description=item.Description;
            this.Image=item.Image;
            this.ImageIndex=item.ImageIndex;
            this.StyleName=item.StyleName;
            this.Tag=item.Tag;
            this.Text=item.Text;
        }

        /// <summary>
        /// Date and StyleName are overridden only to add [Browsable(false)]; they behave the same
        /// as the base members.
        /// </summary>
        [Browsable(false)]
        public override System.DateTime Date
        {
            get
            {
                return base.Date;
            }
            set
            {
                base.Date = value;
            }
        }

        [Browsable(false)]
        public override string StyleName
        {
            get
            {
                return base.StyleName;
            }
            set
            {
                base.StyleName = value;
            }
        }
    }

    [Serializable]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal sealed class CalendarDayDateItemConverter : ExpandableObjectConverter 
    {
        /// <summary>
        /// Support for InstanceDescriptor lets code serialization emit the item as a constructor
        /// call.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
                return true;
            
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) 
        {
            // The match is on the exact type name string, so subclasses and renamed types fall
            // through to the base converter. Value must be non-null when the destination is
            // InstanceDescriptor.
            if (destinationType == typeof(InstanceDescriptor) && value.GetType().FullName=="ObriRex.ScheduleSet.Calendars.CalendarDayDateItem") 
            {
                ConstructorInfo ci = typeof(CalendarDayDateItem).GetConstructor(new Type[]{});
                System.Collections.ICollection iccol = null;
                // isComplete is false, so the serializer also writes the item's properties after
                // the parameterless constructor call.
                return new InstanceDescriptor(ci, iccol, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
