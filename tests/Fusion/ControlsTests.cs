/*
 * Tests Fusion's drawing helpers and controls. It checks the rounded-rectangle path, reading theme
 * colours from XML files, tool strips painted with the current theme and the colour palette pick.
 * It also covers typing, clicking and painting in TabContainerTitleControl, and the folder tree of
 * DirectoryControl. Each test instance gets a fresh temporary folder, and the theme XML and test
 * subfolders are written into it. Dispose deletes that folder and clears the theme set on the
 * shared ThemeManager instance. Protected On... handlers are called through the reflection helper
 * Invoke, and PaintTitle paints a title into a bitmap without showing it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Fusion.Controls;
using Utility.Graphics;
using Xunit;

namespace Tests.Fusion
{
    public class ControlsTests : IDisposable
    {
        /// <summary>
        /// A Guid in "N" format, 32 hex digits with no hyphens, keeps each test's folder apart from
        /// others left by earlier or concurrent runs.
        /// </summary>
        readonly string m_Folder = Path.Combine(Path.GetTempPath(), "FusionTests" + Guid.NewGuid().ToString("N"));

        public ControlsTests()
        {
            Directory.CreateDirectory(m_Folder);
        }

        /// <summary>
        /// ThemeManager.Instance is a static instance, so the theme a test sets would stay in place
        /// for later tests unless it is cleared here. The recursive delete also removes the
        /// subfolders the directory test creates.
        /// </summary>
        public void Dispose()
        {
            ThemeManager.Instance.CurrentTheme = null;
            Directory.Delete(m_Folder, true);
        }

        /// <summary>
        /// Each call overwrites the same Theme.xml and builds a Theme from that path, so the
        /// returned theme is used before the next write.
        /// </summary>
        Theme WriteTheme(string xml)
        {
            string file = Path.Combine(m_Folder, "Theme.xml");
            File.WriteAllText(file, xml);
            return new Theme(file);
        }

        [Fact]
        public void RoundedRectangleClosesItsPathInsideTheRectangle()
        {
            Rectangle rect = new Rectangle(10, 20, 100, 50);
            using (GraphicsPath path = RoundedRectangle.Create(rect, 7))
            {
                RectangleF bounds = path.GetBounds();
                // The bounds equal the rectangle exactly, so the corner arcs of radius 7 stay
                // inside it and do not overshoot.
                Assert.Equal(new RectangleF(10, 20, 100, 50), bounds);
                // 0x80 is the close-subpath flag of a GDI+ path point type, set on the last point
                // when the figure is closed.
                Assert.Equal(0x80, path.PathTypes[path.PointCount - 1] & 0x80);
                // The point one pixel inside the corner falls outside the rounding, while the
                // point 7 pixels along the top edge is past the arc and inside.
                Assert.False(path.IsVisible(rect.Left + 1, rect.Top + 1));
                Assert.True(path.IsVisible(rect.Left + 7, rect.Top + 1));
            }
        }

        [Fact]
        public void ThemeReadsItsColoursAndKeepsTheDefaultsOfTheRest()
        {
            // Only the standard back colour and the hover fore colour are given, so the standard
            // fore colour should keep its default of white.
            Theme theme = WriteTheme("<Theme><Standard><BackColor red=\"1\" green=\"2\" blue=\"3\" /></Standard>"
                + "<Hover><ForeColor red=\"4\" green=\"5\" blue=\"6\" /></Hover></Theme>");
            Assert.Equal(Color.FromArgb(1, 2, 3), theme.BackColor);
            Assert.Equal(Color.FromArgb(4, 5, 6), theme.ForeColorHover);
            Assert.Equal(Color.White, theme.ForeColor);

            // An XML declaration before the root element is still read.
            Assert.Equal(Color.FromArgb(1, 2, 3), WriteTheme("<?xml version=\"1.0\"?><Theme><Standard><BackColor red=\"1\" green=\"2\" blue=\"3\" /></Standard></Theme>").BackColor);
            // With a root element other than Theme nothing is read, and the back colour keeps its
            // default, SystemColors.Control.
            Assert.Equal(SystemColors.Control, WriteTheme("<Other><Standard><BackColor red=\"1\" green=\"2\" blue=\"3\" /></Standard></Other>").BackColor);
        }

        [Fact]
        public void ThemedControlsPaintWithTheCurrentTheme()
        {
            // Top and bottom back colours are the same red, so whatever gradient runs between
            // them, the centre pixel must be that red.
            ThemeManager.Instance.CurrentTheme = WriteTheme("<Theme><Standard><BackColor red=\"200\" green=\"0\" blue=\"0\" />"
                + "<BackColorBottom red=\"200\" green=\"0\" blue=\"0\" /></Standard></Theme>");
            using (ThemeToolStrip strip = new ThemeToolStrip())
            using (Bitmap bitmap = new Bitmap(strip.Width, strip.Height))
            {
                strip.DrawToBitmap(bitmap, new Rectangle(Point.Empty, strip.Size));
                Assert.Equal(Color.FromArgb(200, 0, 0), bitmap.GetPixel(strip.Width / 2, strip.Height / 2));
            }
        }

        [Fact]
        public void ThemedToolStripItemsPaintTheirImagesOnAnyToolStrip()
        {
            ThemeManager.Instance.CurrentTheme = WriteTheme("<Theme />");
            using (Form form = new Form())
            {
                form.Show();
                // The test has no assertion. It passes when painting each themed item type throws
                // nothing, on a themed strip and on a plain ToolStrip.
                foreach (ToolStrip owner in new ToolStrip[] { new ThemeToolStrip(), new ToolStrip() })
                {
                    ThemeToolStripButton button = new ThemeToolStripButton();
                    button.NormalImage = new Bitmap(16, 16);
                    button.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    ThemeToolStripTab tab = new ThemeToolStripTab();
                    tab.Image = new Bitmap(16, 16);
                    ThemeMenuStripItem item = new ThemeMenuStripItem();
                    item.Image = new Bitmap(16, 16);
                    owner.Items.AddRange(new ToolStripItem[] { button, tab, item });
                    form.Controls.Add(owner);
                    using (Bitmap bitmap = new Bitmap(owner.Width, owner.Height))
                        owner.DrawToBitmap(bitmap, new Rectangle(Point.Empty, owner.Size));
                }
            }
        }

        [Fact]
        public void PickingAColourFromThePaletteSetsIt()
        {
            using (Form form = new Form())
            {
                ColorComboControl combo = new ColorComboControl();
                form.Controls.Add(combo);
                form.Show();
                int changed = 0;
                combo.ColorChanged += delegate { changed++; };

                combo.PerformClick();
                ColorPaletteForm palette = null;
                // The palette is a separate open form. The null-coalescing keeps the last
                // ColorPaletteForm in Application.OpenForms and stays null when none is open.
                foreach (Form open in Application.OpenForms)
                    palette = open as ColorPaletteForm ?? palette;
                Assert.True(palette.Visible);
                // The first cell of the third row is red.
                Invoke(palette.Controls[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 9, 45, 0));

                Assert.Equal(Color.Red.ToArgb(), combo.Color.ToArgb());
                // Exactly one ColorChanged is expected for one pick.
                Assert.Equal(1, changed);
                Assert.False(palette.Visible);
                palette.Close();
            }
        }

        [Fact]
        public void TypedTitleCharactersCanBeSelected()
        {
            using (Form form = new Form())
            {
                TabContainerTitleControl title = new TabContainerTitleControl();
                title.Size = new Size(300, 90);
                form.Controls.Add(title);
                form.Show();
                // Refresh paints the control at once, so the title has drawn its current text
                // before each next step reads positions from it.
                title.Refresh();

                foreach (char c in "abc")
                    Invoke(title, "OnKeyPress", new KeyPressEventArgs(c));
                title.Refresh();
                // A press at x 16 is expected to land on the first character, giving a selection
                // start of 0.
                Invoke(title, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 16, 20, 0));
                title.Refresh();

                Assert.Equal("abc", title.Text);
                Assert.Equal(0, title.TextSelectedStart);
            }
        }

        [Fact]
        public void TitleTextSetBeforeTheFirstPaintCanBeSelected()
        {
            using (Form form = new Form())
            {
                TabContainerTitleControl title = new TabContainerTitleControl();
                title.Text = "abc";
                title.Size = new Size(300, 90);
                form.Controls.Add(title);
                form.Show();
                title.Refresh();

                Invoke(title, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 16, 20, 0));
                title.Refresh();

                Assert.Equal(0, title.TextSelectedStart);
            }
        }

        [Fact]
        public void AClickOnTheTitleSelectsTheCharacterUnderIt()
        {
            using (Form form = new Form())
            {
                TabContainerTitleControl title = new TabContainerTitleControl();
                title.Text = "abc";
                title.Size = new Size(300, 90);
                form.Controls.Add(title);
                form.Show();
                // Application.DoEvents processes the queued paint messages, in place of the
                // explicit Refresh calls used in the other tests.
                Application.DoEvents();

                Invoke(title, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 16, 20, 0));
                Application.DoEvents();
                Invoke(title, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 16, 20, 0));

                // The selection made on mouse down is expected to survive the matching mouse up.
                Assert.Equal(0, title.TextSelectedStart);
            }
        }

        [Fact]
        public void TitleCharactersAreSelectedWhereTheyAreDrawnAfterAResize()
        {
            using (Form form = new Form())
            {
                form.Size = new Size(600, 400);
                TabContainerTitleControl title = new TabContainerTitleControl();
                title.Text = "abcdefghij";
                title.Size = new Size(500, 90);
                form.Controls.Add(title);
                form.Show();
                title.Refresh();
                // The caption font follows each new height.
                title.Height = 150;
                title.Refresh();
                title.Height = 250;
                title.Refresh();

                // The click at x 100 is mapped to a character using the 250-high layout, and that
                // index is kept for comparison.
                Invoke(title, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 20, 0));
                title.Refresh();
                int selected = title.TextSelectedStart;

                // Setting the text measures it again with the font it is drawn in.
                title.Text = title.Text;
                title.Refresh();
                // An equal start means the click was mapped with the same measurements the text is
                // drawn with after the resizes.
                Assert.Equal(title.TextSelectedStart, selected);
            }
        }

        [Fact]
        public void TitleSelectionReachingPastTheTextPaints()
        {
            using (TabContainerTitleControl title = new TabContainerTitleControl())
            using (Bitmap bitmap = new Bitmap(300, 90))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                title.Size = new Size(300, 90);
                title.Text = "abc";
                // Start 2 with length 1 covers only the last character of "abc".
                title.TextSelectedStart = 2;
                title.TextSelectedLen = 1;
                // One PaintEventArgs on the same Graphics is reused for every paint; the test
                // passes if none of the paints throws.
                PaintEventArgs e = new PaintEventArgs(g, title.ClientRectangle);
                Invoke(title, "OnPaint", e);

                // The text shrinks under the selection, then the start is put just past its end.
                title.Text = "a";
                Invoke(title, "OnPaint", e);
                title.Text = "abc";
                title.TextSelectedStart = 3;
                Invoke(title, "OnPaint", e);
            }
        }

        [Fact]
        public void TheTitleFontFollowsTheHeightTheTitleIsResizedTo()
        {
            using (TabContainerTitleControl resized = new TabContainerTitleControl())
            using (TabContainerTitleControl made = new TabContainerTitleControl())
            {
                resized.Size = new Size(300, 90);
                resized.Text = "abc";
                // The first paint runs at height 90, so the title has drawn at its old size before
                // the resize.
                PaintTitle(resized).Dispose();
                resized.Height = 250;
                made.Size = new Size(300, 250);
                made.Text = "abc";

                using (Bitmap after = PaintTitle(resized))
                using (Bitmap expected = PaintTitle(made))
                    for (int y = 0; y < 250; y++)
                        for (int x = 0; x < 300; x++)
                            Assert.Equal(expected.GetPixel(x, y), after.GetPixel(x, y));
            }
        }

        [Fact]
        public void BackspaceInTheTitleDeletesTheLastCharacter()
        {
            using (TabContainerTitleControl title = new TabContainerTitleControl())
            {
                // "\b" removes the typed 'c', and the test expects "\r" to leave the text
                // unchanged.
                foreach (char c in "abc\b\r")
                    Invoke(title, "OnKeyPress", new KeyPressEventArgs(c));

                Assert.Equal("ab", title.Text);
            }
        }

        [Fact]
        public void TheTitleHighlightsASelectedCharacterWhereItIsDrawn()
        {
            using (TabContainerTitleControl title = new TabContainerTitleControl())
            {
                title.Size = new Size(300, 90);
                title.Text = "a";
                // 300 and 0 serve as sentinels: if no ink column is found, aFirst stays 300 and
                // the range check fails.
                int aFirst = 300, aLast = 0, bFirst = 300;
                using (Bitmap a = PaintTitle(title))
                    for (int x = 16; x < 290; x++)
                        if (HasInk(a, x))
                        {
                            aFirst = Math.Min(aFirst, x);
                            aLast = x;
                        }
                title.Text = "ab";
                using (Bitmap ab = PaintTitle(title))
                    for (int x = 290; x > aLast; x--)
                        if (HasInk(ab, x))
                            bFirst = x;

                title.TextSelectedStart = 1;
                title.TextSelectedLen = 1;
                int highlight = 300;
                // A row below the letters, inside the editable area (10 to 62 high).
                using (Bitmap selected = PaintTitle(title))
                    for (int x = 290; x > 16; x--)
                        if (selected.GetPixel(x, 50).ToArgb() != Color.White.ToArgb())
                            highlight = x;

                // The highlight must start past the middle of 'a' and no later than 'b'; for
                // example, if 'a' spans 20 to 27, it must start between 24 and bFirst.
                Assert.InRange(highlight, (aFirst + aLast) / 2 + 1, bFirst);
            }
        }

        /// <summary>
        /// OnPaint is called directly into a new bitmap of the title's size, with no form or window
        /// handle needed. The caller disposes the returned bitmap.
        /// </summary>
        static Bitmap PaintTitle(TabContainerTitleControl title)
        {
            Bitmap bitmap = new Bitmap(title.Width, title.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
                Invoke(title, "OnPaint", new PaintEventArgs(g, title.ClientRectangle));
            return bitmap;
        }

        static bool HasInk(Bitmap bitmap, int x)
        {
            // Only rows 12 to 59 of column x are checked. A pixel counts as ink when its HSL
            // brightness, which runs from 0 to 1, is below 0.4.
            for (int y = 12; y < 60; y++)
                if (bitmap.GetPixel(x, y).GetBrightness() < 0.4f)
                    return true;
            return false;
        }

        static void Invoke(Control control, string method, EventArgs e)
        {
            // The method is looked up on Control, where each On... handler is declared. Invoking
            // it through reflection still dispatches to the control's override, and a failure
            // arrives wrapped in a TargetInvocationException.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        [Fact]
        public void DirectoryControlShowsTheSubfoldersTwoLevelsDeep()
        {
            Directory.CreateDirectory(Path.Combine(m_Folder, "a", "c"));
            Directory.CreateDirectory(Path.Combine(m_Folder, "b"));
            using (DirectoryControl control = new DirectoryControl())
            {
                TreeView tree = (TreeView)control.Controls[0];
                // Folder b has no subfolders, and the tree is expected to show no nodes for it.
                control.Path = Path.Combine(m_Folder, "b");
                Assert.Equal(0, tree.Nodes.Count);

                // The root node is expected to show the full path, with a and b beneath it and c
                // one level further down.
                control.Path = m_Folder;
                TreeNode root = tree.Nodes[0];
                Assert.Equal(m_Folder, root.Text);
                Assert.Equal(2, root.Nodes.Count);
                // The test assumes no order of the child nodes, so it picks "a" by its text.
                TreeNode a = root.Nodes[0].Text == "a" ? root.Nodes[0] : root.Nodes[1];
                Assert.Equal("c", a.Nodes[0].Text);
            }
        }
    }
}
