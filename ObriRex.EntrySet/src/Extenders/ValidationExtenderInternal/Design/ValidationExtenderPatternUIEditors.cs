/*
 * Drop-down editors that list format strings for validator properties. The abstract base builds a
 * list box from the patterns a subclass returns for the current culture, and each subclass picks
 * which pattern sets to offer. Duplicates are dropped while the list fills, a click closes the
 * drop-down, and the selected pattern, if any, replaces the value.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Extenders.ValidationExtenderInternal.Design
{
	/// <summary>
	/// Drop-down editor offering the current culture's patterns for a DataTypeValidator pattern
	/// property; a typed value stays editable in the grid.
	/// </summary>
	internal abstract class ValidationExtenderPatternUIEditor : UITypeEditor
	{
		/// <summary>
		/// Receives the current culture's DateTimeFormatInfo; a subclass may ignore it and build
		/// its list some other way.
		/// </summary>
		protected abstract string[] GetPatterns(DateTimeFormatInfo info);

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null)
				return UITypeEditorEditStyle.DropDown;
			return base.GetEditStyle(context);
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context == null || provider == null)
				return base.EditValue(context, provider, value);
			IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (svc == null)
				return base.EditValue(context, provider, value);
			ListBox list = new ListBox();
			list.BorderStyle = System.Windows.Forms.BorderStyle.None;
			// Two combined pattern sets can hold the same string, so Contains keeps only its first
			// occurrence.
			foreach (string pattern in GetPatterns(CultureInfo.CurrentCulture.DateTimeFormat))
				if (!list.Items.Contains(pattern))
					list.Items.Add(pattern);
			// A null or unlisted value leaves nothing selected, and in that case the value comes
			// back unchanged.
			list.SelectedItem = value as string;
			list.Click += delegate { svc.CloseDropDown(); };
			svc.DropDownControl(list);
			if (list.SelectedItem != null)
				return list.SelectedItem;
			return value;
		}
	}

	internal class ValidationExtenderDateTimePatternUIEditor : ValidationExtenderPatternUIEditor
	{
		protected override string[] GetPatterns(DateTimeFormatInfo info)
		{
			// General patterns with short time ('g') come before those with long time ('G') in the
			// combined array.
			string[] general = info.GetAllDateTimePatterns('g');
			string[] full = info.GetAllDateTimePatterns('G');
			string[] all = new string[general.Length + full.Length];
			general.CopyTo(all, 0);
			full.CopyTo(all, general.Length);
			return all;
		}
	}

	internal class ValidationExtenderDatePatternUIEditor : ValidationExtenderPatternUIEditor
	{
		protected override string[] GetPatterns(DateTimeFormatInfo info)
		{
			return info.GetAllDateTimePatterns('d');
		}
	}

	internal class ValidationExtenderTimePatternUIEditor : ValidationExtenderPatternUIEditor
	{
		protected override string[] GetPatterns(DateTimeFormatInfo info)
		{
			string[] shortTime = info.GetAllDateTimePatterns('t');
			string[] longTime = info.GetAllDateTimePatterns('T');
			string[] all = new string[shortTime.Length + longTime.Length];
			shortTime.CopyTo(all, 0);
			longTime.CopyTo(all, shortTime.Length);
			return all;
		}
	}

	/// <summary>
	/// Offers the usual decimal separators, the current culture's first.
	/// </summary>
	internal class ValidationExtenderDecimalSeparatorUIEditor : ValidationExtenderPatternUIEditor
	{
		protected override string[] GetPatterns(DateTimeFormatInfo info)
		{
			// The current culture's separator comes first. When it equals "." or ",", the base
			// drops the repeat; for example, "." yields the list ".", ",".
			return new string[] { CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".", "," };
		}
	}
}
