using System;
using System.Drawing;
using System.Drawing.Design;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using ObriRex.ScheduleSet.Calendars.Design;
using ObriRex.ScheduleSet.Common;
using LicenseKit;


namespace ObriRex.ScheduleSet.Calendars
{
    /// <summary>
    /// Represents the DatePicker For .NET control.
    /// </summary>
    [Serializable()]
    [DefaultProperty("Style")]
    [ToolboxBitmap(typeof(RichCalendar), "Toolbox_ScheduleSet256.bmp")]
    [DefaultEvent("ValueChanged")]
    [Designer(typeof(DatePickerDesigner))]
    [LicenseProviderAttribute(typeof(EncryptedLicenseProvider))]
    public sealed class DatePicker: DatePickerBase
    {
        /// <summary>
        /// Instantiates the new instance of the DatepickerPro control.
        /// </summary>
        public DatePicker() 
        {
            // The properties below cast m_Calendar to LightCalendar, so it must always hold a
            // LightCalendar.
            m_Calendar=new LightCalendar();
            ((LightCalendar)m_Calendar).NavigationMode=CalendarHeaderNavigationMode.MonthSelector;
            m_Calendar.DayClick+=new CalendarDayEventHandler(OnCalendarDayClick);
			Style=new DatePickerStyle();
		}

        /// <summary>
        /// The style's calendar settings are handed to the calendar before base initialization
        /// runs.
        /// </summary>
        internal override void InitCalendar()
        {
            ((LightCalendar)m_Calendar).Style=this.Style.CalendarStyle;
            base.InitCalendar();
        }

        /// <summary>
        /// Gets or sets the DatePicker settings.
        /// </summary>
        [Category("Appearance")]
        public new DatePickerStyle Style
        {
            // The cast assumes m_Style holds a DatePickerStyle. Using new hides the base Style
            // with a typed one.
            get {return (DatePickerStyle)m_Style;}
            set {base.SetStyle(value);}
        }

        /// <summary>
        /// Gets or sets whether the abbreviations of week days are shown in the calendar.
        /// </summary>
        [Category("Appearance"), DefaultValue(true), Description("Gets or sets whether the abbreviations of week days are shown in the calendar.")]
        public bool ShowCalendarWeekDays
        {
            // Values are stored only in the calendar, and DatePicker holds no copy of them.
            get{return ((LightCalendar)m_Calendar).ShowWeekDays;}
            set{((LightCalendar)m_Calendar).ShowWeekDays=value;}
        }


        /// <summary>
        /// Gets or sets whether the week numbers are shown in the calendar.
        /// </summary>
        [Category("Appearance"), DefaultValue(true), Description("Gets or sets whether the week numbers are shown in the calendar.")]
        public bool ShowCalendarWeekNumbers
        {
            get{return ((LightCalendar)m_Calendar).ShowWeekNumbers;}
            set{((LightCalendar)m_Calendar).ShowWeekNumbers=value;}
        }

        /// <summary>
        /// Gets or sets the type of calendar month header navigation. 
        /// </summary>
        [Category("Appearance"), DefaultValue(CalendarHeaderNavigationMode.MonthSelector), Description("Gets or sets the type of calendar month header navigation.")]
        public CalendarHeaderNavigationMode CalendarNavigationMode
        {
            get{return ((LightCalendar)m_Calendar).NavigationMode;}
            set{((LightCalendar)m_Calendar).NavigationMode=value;}
        }

        #region Hidden Properties

        /// <summary>
        /// The space between days in a calendar.
        /// </summary>
        [Category("Appearance"), DefaultValue(1), Description("The space between days in a calendar.")]
        internal int CalendarDayGap
        {
            // Being internal, this property does not appear in the property grid, so its
            // attributes have no effect there.
            get{return ((LightCalendar)m_Calendar).DayGap;}
            set{((LightCalendar)m_Calendar).DayGap=value;}
        }


        #endregion
    }

    /// <summary>
    /// Represents arguments for the events that expect the DateItem as an argument.
    /// </summary>
    public class CalendarDateItemEventArgs : EventArgs
    {
        private CalendarDateItem m_Item;

        /// <summary>
        /// Instantiates the new instance of the CalendarDateItemEventArgs class.
        /// </summary>
        public CalendarDateItemEventArgs() : base()
        {
        }

        /// <summary>
        /// Instantiates the new instance of the CalendarDateItemEventArgs class with specified date item.
        /// </summary>
        /// <param name="item">The CalendarDateItem object.</param>
        public CalendarDateItemEventArgs(CalendarDateItem item) : base()
        {
            m_Item=item;
        }

        /// <summary>
        /// Gets or sets the CalendarDateItem object. 
        /// </summary>
        public CalendarDateItem Item
        {
            get{return m_Item;}
            set{m_Item=value;}
        }
    }

    /// <summary>
    /// Contains arguments for events that binds date items to custom objects.
    /// </summary>
    public class CalendarDateItemBindingEventArgs : CalendarDateItemEventArgs
    {
        /// <summary>
        /// Data is fixed at construction, while Item stays settable.
        /// </summary>
        private object m_Data;

        /// <summary>
        /// Instantiates new instance of the CalendarDateItemBindingEventArgs object.
        /// </summary>
        /// <param name="item">CalendarDateItem object to be bound.</param>
        /// <param name="data">Data object to be bound.</param>
        public CalendarDateItemBindingEventArgs(CalendarDateItem item, object data): base(item)
        {
            m_Data=data;
        }

        /// <summary>
        /// Gets the data object that user must bind to the CalendarDateItem.
        /// </summary>
        public object Data
        {
            get{return m_Data;}
        }
    }

    class CalendarDateItemStyleEventArgs : EventArgs
    {
        private CalendarDateItemStyle m_Style;

        public CalendarDateItemStyleEventArgs() : base()
        {
        }

        public CalendarDateItemStyleEventArgs(CalendarDateItemStyle style) : base()
        {
            m_Style=style;
        }

        public CalendarDateItemStyle Style
        {
            get{return m_Style;}
            set{m_Style=value;}
        }
    }

    class CalendarMonthRangeStyleEventArgs : EventArgs
    {
        private CalendarMonthRangeStyle m_Style;

        public CalendarMonthRangeStyleEventArgs() : base()
        {
        }

        public CalendarMonthRangeStyleEventArgs(CalendarMonthRangeStyle style) : base()
        {
            m_Style=style;
        }

        public CalendarMonthRangeStyle Style
        {
            get{return m_Style;}
            set{m_Style=value;}
        }
    }

    /// <summary>
    /// Represents arguments for events that returns a list of objects, such as StyleNamesRequest and CategoryNamesRequest.
    /// </summary>
    class ListEventArgs : EventArgs
    {
        /// <summary>
        /// The caller creates the list and reads it after raising the event. Handlers only add to
        /// it.
        /// </summary>
        ArrayList m_List;

        /// <summary>
        /// Constructs the new instance of the ListEventArgs class.
        /// </summary>
        /// <param name="list">The arraylist to fill with objects.</param>
        public ListEventArgs(ArrayList list) : base()
        {
            m_List=list;
        }

        /// <summary>
        /// Gets the list of objects.
        /// </summary>
        public ArrayList List
        {
            get{return m_List;}
        }
    }

    class ImageListEventArgs:EventArgs
    {
        private ImageList m_ImageList;

        public ImageListEventArgs() : base()
        {
        }

        /// <summary>
        /// ImageList is null until a handler sets it.
        /// </summary>
        public ImageList ImageList
        {
            get{return m_ImageList;}
            set{m_ImageList=value;}
        }
    }
}
