/*
 * Holds the normal and hover colour sets for a themed control, filled from an XML file when
 * constructed. LoadTheme checks the root element and passes each Standard or Hover child to its
 * own loader. Each loader maps known child element names onto properties through ReadColor. Any
 * colour the file does not mention keeps its field default, unknown elements are skipped, and if a
 * name appears twice the later element wins.
 */
using System.Xml;
using System.Drawing;

namespace Fusion.Controls
{
    public class Theme
    {
        /// <summary>
        /// Defaults used when the file leaves a colour out: the system control colour for
        /// backgrounds, black for borders and shadows, and white for text.
        /// </summary>
        Color _BackColor = SystemColors.Control;
        Color _BackColorBottom = SystemColors.Control;
        Color _BackColorHover = SystemColors.Control;
        Color _BackColorHoverBottom = SystemColors.Control;
        Color _BorderColor = Color.Black;
        Color _BorderColorHover = Color.Black;
        Color _ForeColor = Color.White;
        Color _ForeColorShadow = Color.Black;
        Color _ForeColorHover = Color.White;
        Color _ForeColorShadowHover = Color.Black;

        public Theme(string filename)
        {
            LoadTheme(filename);
        }

        private void LoadTheme(string filename)
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            xml.XmlResolver = null;
            // Load throws on a missing file or malformed XML, and the exception leaves the
            // constructor, so no Theme is created.
            xml.Load(filename);

            // The document's root element must be named Theme. Otherwise loading stops and
            // every colour keeps its default.
            if (xml.DocumentElement.Name != "Theme")
                return;

            // Only direct children of the root are examined. Name checks are case-sensitive, and
            // text or comment nodes never match because their names begin with a hash.
            foreach (XmlNode node in xml.DocumentElement)
            {
                if (node.Name == "Standard")
                {
                    LoadStandardThemeColors(node);
                }
                else if (node.Name == "Hover")
                {
                    LoadHoverThemeColors(node);
                }
            }
        }

        private void LoadStandardThemeColors(XmlNode standardNode)
        {
            // Uses the same element names as the hover loader, but assigns them to the non-hover
            // properties.
            foreach (XmlNode node in standardNode.ChildNodes)
            {
                if (node.Name == "BackColor")
                {
                    this.BackColor = ReadColor(node);
                }
                else if (node.Name == "BackColorBottom")
                {
                    this.BackColorBottom = ReadColor(node);
                }
                else if (node.Name == "BorderColor")
                {
                    this.BorderColor = ReadColor(node);
                }
                else if (node.Name == "ForeColor")
                {
                    this.ForeColor = ReadColor(node);
                }
                else if (node.Name == "ForeColorShadow")
                {
                    this.ForeColorShadow = ReadColor(node);
                }
            }
        }

        private Color ReadColor(XmlNode colorNode)
        {
            // A missing attribute makes the indexer return null, which throws here, and a
            // non-numeric value makes int.Parse throw.
            int red = int.Parse(colorNode.Attributes["red"].Value);
            int green = int.Parse(colorNode.Attributes["green"].Value);
            int blue = int.Parse(colorNode.Attributes["blue"].Value);

            // Alpha is always 255, and FromArgb throws if any component lies outside 0 to 255. For
            // example, red 200, green 100, blue 0 gives ARGB (255, 200, 100, 0).
            return Color.FromArgb(red, green, blue);
        }

        private void LoadHoverThemeColors(XmlNode hoverNode)
        {
            foreach (XmlNode node in hoverNode.ChildNodes)
            {
                if (node.Name == "BackColor")
                {
                    this.BackColorHover = ReadColor(node);
                }
                else if (node.Name == "BackColorBottom")
                {
                    // Hover BackColorBottom lands in BackColorBottomHover, whose backing field is
                    // named _BackColorHoverBottom.
                    this.BackColorBottomHover = ReadColor(node);
                }
                else if (node.Name == "BorderColor")
                {
                    this.BorderColorHover = ReadColor(node);
                }
                else if (node.Name == "ForeColor")
                {
                    this.ForeColorHover = ReadColor(node);
                }
                else if (node.Name == "ForeColorShadow")
                {
                    this.ForeColorShadowHover = ReadColor(node);
                }
            }
        }

        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; }
        }

        public Color BorderColorHover
        {
            get { return _BorderColorHover; }
            set { _BorderColorHover = value; }
        }

        public Color ForeColor
        {
            get { return _ForeColor; }
            set { _ForeColor = value; }
        }

        public Color ForeColorHover
        {
            get { return _ForeColorHover; }
            set { _ForeColorHover = value; }
        }

        public Color ForeColorShadow
        {
            get { return _ForeColorShadow; }
            set { _ForeColorShadow = value; }
        }

        public Color ForeColorShadowHover
        {
            get { return _ForeColorShadowHover; }
            set { _ForeColorShadowHover = value; }
        }

        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        public Color BackColorHover
        {
            get { return _BackColorHover; }
            set { _BackColorHover = value; }
        }

        public Color BackColorBottom
        {
            get { return _BackColorBottom; }
            set { _BackColorBottom = value; }
        }

        public Color BackColorBottomHover
        {
            get { return _BackColorHoverBottom; }
            set { _BackColorHoverBottom = value; }
        }
    }
}
