/*
 * Turns a cell value into a DateTime and its display text for a grid, and reports success as a
 * bool instead of throwing. The single static method first tries to parse the value's text, either
 * through a composite format string or against exact patterns from the current culture. If that
 * fails, it falls back to unboxing the value as a DateTime. Any exception in these steps makes it
 * return false, with the outputs left at whatever they held at that point.
 */
namespace ObriRex.EntrySet.Lists
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Xml.Serialization;

    internal class LightGridHelper
    {
        /// <summary>
        /// Returns true when the value parses, unboxes as a DateTime, or has empty text; in the
        /// empty case cellValue stays null and cellText stays empty. Returns false on any
        /// exception, such as a null value or a non-date object whose text matches no pattern.
        /// </summary>
        public static bool GetDateTimeByObject(object value, string format, out string cellText, out object cellValue)
        {
            cellText = string.Empty;
            cellValue = null;
            try
            {
                string[] strArray;
                object valueText = value;
                if (format == string.Empty)
                {
                    strArray = CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns();
                }
                else
                {
                    // A non-empty format is put first, so TryParseExact tries the caller's pattern
                    // along with every culture pattern; 40 culture patterns give an array of 41.
                    string[] allDateTimePatterns = CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns();
                    strArray = new string[allDateTimePatterns.Length + 1];
                    strArray[0] = format;
                    allDateTimePatterns.CopyTo(strArray, 1);
                }
                DateTime valueDate = new DateTime();
                bool isParsed = false;
                // A format containing "{0" is treated as a composite format: the value's text is
                // substituted into it and the result is parsed loosely rather than against exact
                // patterns.
                if (format.Contains("{0"))
                {
                    isParsed = DateTime.TryParse(string.Format(CultureInfo.CurrentCulture, format, new object[] { valueText.ToString() }), out valueDate);
                }
                else
                {
                    isParsed = DateTime.TryParseExact(valueText.ToString(), strArray, CultureInfo.CurrentCulture, DateTimeStyles.None, out valueDate);
                }
                if (isParsed)
                {
                    cellValue = valueDate;
                }
                else if (valueText.ToString() == string.Empty)
                {
                    cellText = string.Empty;
                    cellValue = null;
                }
                else
                {
                    // A value that is not a boxed DateTime throws here, and the catch turns that
                    // into a false result.
                    valueDate = (DateTime) valueText;
                    cellValue = valueDate;
                    isParsed = true;
                }
                if (valueText.ToString() == string.Empty)
                {
                    cellText = string.Empty;
                    return true;
                }
                // The text reuses the parsing format; with an empty format, ToString falls back to
                // the culture's general date and time pattern.
                if (isParsed)
                {
                    if (format.Contains("{0"))
                    {
                        cellText = string.Format(CultureInfo.CurrentCulture, format, new object[] { valueDate });
                    }
                    else
                    {
                        cellText = valueDate.ToString(format, CultureInfo.CurrentCulture);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
