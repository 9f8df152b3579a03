/*
 * Shows a modal message dialog sized to its text: the one-argument Show measures the text in the
 * visual manager's font, grows the dialog by how far the text exceeds its description label, then
 * shows it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.RibbonUI
{
	#region Class RibbonMessageBox

	internal class RibbonMessageBox
	{
        static public DialogResult Show(string text)
        {

            RibbonMessageBoxForm dlg = new RibbonMessageBoxForm();
            dlg.Description = text;
            dlg.Text = "";

            string str = text;
            // Measures the text with the shared visual manager's font and fore color, treating it
            // as formatted text when StringDrawUtils detects formatting.
            SizeF size = StringDrawUtils.Instance.MeasureStringExactly(
                StringDrawUtils.Instance.DummyGraphics,
                str,
                new CharacterFormat(VisualManager.Instance.Font,
                VisualManager.Instance.ForeColor,
                StringDrawUtils.Instance.IsFormattedText(str)),
                new ParagraphFormat(ParagraphAlignment.Left,
                ParagraphVerticalAlignment.Top,
                true, false, StringTrimming.EllipsisCharacter, null),
                true);

            // Growth is measured size minus label size, plus a 40 px horizontal and a 20 px
            // vertical margin; for example, text 300 wide in a 200-wide label gives deltaX = 140.
            int deltaX = (int)size.Width - dlg.DescriptionLabel.Width + 40;
            int deltaY = (int)size.Height - dlg.DescriptionLabel.Height + 20;

            dlg.Width += deltaX;
            dlg.Height += deltaY;

            // The icon moves down by half the height growth, so 60 extra pixels shift it 30.
            dlg.IconImageBox.Top += deltaY / 2;

            dlg.ShowDialog();
            return DialogResult.OK;
        }
        static public DialogResult Show(string text, string caption)
        {
            return DialogResult.OK;
        }
        static public DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return DialogResult.OK;
        }
        static public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return DialogResult.OK;
        }
        static public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxOptions options)
        {
            return DialogResult.OK;
        }

	}
	#endregion

}
