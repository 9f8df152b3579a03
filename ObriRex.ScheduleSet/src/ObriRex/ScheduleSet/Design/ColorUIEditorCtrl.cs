/*
 * Builds the drop-down shown by ColorUIEditor: an owner-drawn list on the left with Transparent
 * and the named non-system colors, and a ColorManagerWheel filling the rest. m_Value holds the
 * result that the editor reads after the drop-down closes. Picking in the list sets it and closes
 * the drop-down through the editor service. Each wheel drag updates it but leaves the drop-down
 * open. Setting Value also moves the wheel to that color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.ScheduleSet.Design
{
    /// <summary>
    /// The drop-down of ColorUIEditor: the named colors in a list and a color wheel. Picking a
    /// named color closes the drop-down; the wheel changes the value as it is dragged.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class ColorUIEditorCtrl : UserControl
    {
        private IWindowsFormsEditorService m_EditorService;
        private Color m_Value;
        private ListBox m_List;
        private ColorManagerWheel m_Wheel;

        public ColorUIEditorCtrl(Color value, IWindowsFormsEditorService editorService)
        {
            m_Value = value;
            m_EditorService = editorService;

            m_List = new ListBox();
            m_List.Dock = DockStyle.Left;
            m_List.Width = 120;
            m_List.DrawMode = DrawMode.OwnerDrawFixed;
            m_List.DrawItem += new DrawItemEventHandler(m_List_DrawItem);
            // Transparent is added here and skipped in the loop, so it appears once, at the top.
            m_List.Items.Add(Color.Transparent);
            foreach (KnownColor kc in Enum.GetValues(typeof(KnownColor)))
            {
                Color c = Color.FromKnownColor(kc);
                // System colors are left out, so only named colors with fixed values are listed.
                if (!c.IsSystemColor && c != Color.Transparent)
                    m_List.Items.Add(c);
            }
            m_List.SelectedIndexChanged += new EventHandler(m_List_SelectedIndexChanged);

            m_Wheel = new ColorManagerWheel();
            m_Wheel.Dock = DockStyle.Fill;
            // Setting the wheel's Color raises no ColorChanged, so m_Value is not overwritten
            // here.
            m_Wheel.Color = value;
            m_Wheel.ColorChanged += new ColorManagerWheel.ColorChangedEventHandler(m_Wheel_ColorChanged);

            // The Fill control is added before the Left-docked list so that docking places the
            // list first and gives the wheel the remaining space.
            Controls.Add(m_Wheel);
            Controls.Add(m_List);
            Size = new Size(290, 140);
        }

        private void m_List_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // A negative index has no item, so only the background is drawn.
            if (e.Index < 0)
                return;
            Color c = (Color)m_List.Items[e.Index];
            Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, e.Bounds.Height - 4);
            using (Brush brush = new SolidBrush(c))
                e.Graphics.FillRectangle(brush, swatch);
            e.Graphics.DrawRectangle(Pens.Black, swatch);
            using (Brush text = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(c.Name, e.Font, text, e.Bounds.X + 26, e.Bounds.Y);
        }

        private void m_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_List.SelectedItem == null)
                return;
            // The Value setter never touches the list's selection, so this runs only on a pick in
            // the list.
            m_Value = (Color)m_List.SelectedItem;
            if (m_EditorService != null)
                m_EditorService.CloseDropDown();
        }

        private void m_Wheel_ColorChanged(object sender, ColorChangedEventArgs e)
        {
            // The wheel yields opaque colors only, so a wheel pick replaces Transparent or any
            // alpha.
            m_Value = Color.FromArgb(e.RGB.Red, e.RGB.Green, e.RGB.Blue);
        }

        /// <summary>
        /// The color picked.
        /// </summary>
        public Color Value
        {
            get { return m_Value; }
            set
            {
                m_Value = value;
                m_Wheel.Color = value;
            }
        }
    }
}
