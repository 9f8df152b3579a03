using System;

namespace Aspose.Obfuscator {
    /// <summary>
    /// Watermark to check against renaming.
    /// </summary>
    public class Watermark : Attribute {
        private string text;

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="text">Watermark text.</param>
        public Watermark (string text) {
            // The text is stored as given, null included, and can be replaced later through Text.
            this.text = text;
        }

        /// <summary>
        /// Watermark text.
        /// </summary>
        public virtual string Text {
            get {
                // Returns the stored text unchanged.
                string tmp = this.text;
                return tmp;
            }

            set {
                this.text = value;
            }
        }
    }
}
