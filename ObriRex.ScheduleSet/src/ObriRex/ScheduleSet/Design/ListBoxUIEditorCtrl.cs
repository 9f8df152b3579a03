using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.ScheduleSet.Design
{
    /// <summary>
    /// The drop-down list of a property editor: picking an item sets Value and closes the
    /// drop-down.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class ListBoxUIEditorCtrl : ListBox
    {
        private IWindowsFormsEditorService m_EditorService;
        private object m_Value;

        public ListBoxUIEditorCtrl(IWindowsFormsEditorService editorService)
        {
            m_EditorService = editorService;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (SelectedItem != null)
                m_Value = SelectedItem;
            if (m_EditorService != null)
                m_EditorService.CloseDropDown();
        }

        /// <summary>
        /// The item picked; setting it selects the item in the list.
        /// </summary>
        public object Value
        {
            get { return m_Value; }
            set
            {
                m_Value = value;
                SelectedItem = value;
            }
        }
    }
}
