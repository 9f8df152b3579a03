// Stand-in for the outside UI library's editors, which cannot be had here: plain WinForms
// controls under the names the activation wizard uses, with only the members it sets.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A captioned group of controls.
    /// </summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SimpleButton : Button
    {
    }

    /// <summary>
    /// A one-line text editor whose settings are kept in Properties.
    /// </summary>
    public class TextEdit : TextBox
    {
        private RepositoryItemTextEdit _Properties;

        public TextEdit()
        {
            _Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties
        {
            get { return _Properties; }
        }
    }

    public enum LabelAutoSizeMode
    {
        None,
        Vertical
    }

    /// <summary>
    /// A label that, in Vertical mode, keeps its width and grows its height to the wrapped text.
    /// </summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode _AutoSizeMode = LabelAutoSizeMode.None;

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return _AutoSizeMode; }
            set
            {
                _AutoSizeMode = value;
                FitHeight();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        private void FitHeight()
        {
            if (_AutoSizeMode == LabelAutoSizeMode.Vertical)
                this.Height = GetPreferredSize(new Size(this.Width, 0)).Height;
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of a TextEdit; MaxLength goes straight to the editor.
    /// </summary>
    public class RepositoryItemTextEdit : ISupportInitialize
    {
        private TextBox _Owner;
        private UserLookAndFeel _LookAndFeel = new UserLookAndFeel();

        public RepositoryItemTextEdit(TextBox owner)
        {
            _Owner = owner;
        }

        public UserLookAndFeel LookAndFeel
        {
            get { return _LookAndFeel; }
        }

        public int MaxLength
        {
            get { return _Owner.MaxLength; }
            set { _Owner.MaxLength = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
