/*
 * A drop-down property-grid editor for double values. EditValue shows a SliderUIEditorCtrl and
 * returns its value once the drop-down closes. PaintValue draws a colour swatch from a fixed base
 * colour. Whether the value is used as hue or as saturation depends on the property name that
 * GetPaintValueSupported stored, so painting needs that call first.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Items;
using ObriRex.ActionSet.Navigators.Design;

namespace ObriRex.ActionSet.RibbonUI.Design
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    internal class SliderUIEditor : UITypeEditor
    {
        /// <summary>
        /// Written by GetPaintValueSupported and read by PaintValue; while it is null, PaintValue
        /// draws nothing.
        /// </summary>
        private string m_PropertyName = null;

        public SliderUIEditor()
        {
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context != null)
            {
                return UITypeEditorEditStyle.DropDown;
            }

            return base.GetEditStyle(context);
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context != null && provider != null)
            {
                IWindowsFormsEditorService wfes =
                    (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

                if (wfes != null)
                {
                    string propertyName = context.PropertyDescriptor.Name;

                    SliderUIEditorCtrl editor = new SliderUIEditorCtrl(wfes, context, propertyName);
                    // The boxed value must be a double, or this cast throws.
                    editor.Value = (double)value;
                    // DropDownControl blocks until the drop-down closes, so the next line reads
                    // the value the user chose.
                    wfes.DropDownControl(editor);
                    value = editor.Value;
                    return value;
                }
            }

            return base.EditValue(context, provider, value);
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            // Cached so that PaintValue can choose which colour parameter e.Value replaces.
            m_PropertyName = context.PropertyDescriptor.Name;
            return true;
        }

        public override void PaintValue(PaintValueEventArgs e)
        {
            if (e.Value == null)
            {
                return;
            }
            if (m_PropertyName == null)
            {
                return;
            }

            Color c = Color.FromArgb(59, 89, 130);

            // The test is a case-insensitive substring match, so "HueShift" counts as hue. In that
            // case the value becomes the hue, with the current Saturation kept; any other name,
            // such as "Saturation", takes the else branch.
            if (m_PropertyName.ToLower().IndexOf("hue") != -1)
            {
                Color cNew = DrawUtils.AlterColor(c, (double)e.Value, VisualManager.Instance.Saturation);

                Brush b = new SolidBrush(cNew);
                e.Graphics.FillRectangle(b, e.Bounds);
                // Disposed right after the fill, because each paint creates a new brush.
                b.Dispose();
                b = null;
            }
            else
            {
                Color cNew = DrawUtils.AlterColor(c, VisualManager.Instance.HueShift, (double)e.Value);

                Brush b = new SolidBrush(cNew);
                e.Graphics.FillRectangle(b, e.Bounds);
                b.Dispose();
                b = null;
            }
        }
    }
}
