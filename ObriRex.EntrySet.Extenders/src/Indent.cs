using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.ComponentModel.Design.Serialization;
#pragma warning disable 1591

namespace ObriRex.EntrySet {
    /// <summary>
    /// Provides a replacement of the Padding class, which is unavailable at CLR 1.1.
    /// </summary>
    [TypeConverter (typeof (IndentConverter))]
    [Serializable]
    [DesignTimeVisible(false)]
    public class Indent {
        /// <summary>
        /// Raised on every X or Y assignment, even when the value is unchanged. Constructors set
        /// the fields without raising it.
        /// </summary>
        private event EventHandler invalidateStyle;
        private int x = 0;
        private int y = 0;

        /// <summary>
        /// Creates a new instance of the <see cref="Indent"/> class. 
        /// </summary>
        public Indent () {
        }

        /// <summary>
        /// Creates a new instance of the <see cref="Indent"/> class.
        /// </summary>
        /// <param name="x">Gets/Sets x value of the indentation.</param>
        /// <param name="y">Gets/Sets y value of the indentation.</param>
        public Indent (int x, int y) {
            this.x = x;
            this.y = y;
        }

        internal event EventHandler InvalidateStyle {
            add {
                invalidateStyle += value;
            }

            remove {
                invalidateStyle -= value;
            }
        }

        /// <summary>
        /// The sender passed to handlers is the Indent whose value changed.
        /// </summary>
        private void Ind_Changed (object sender, EventArgs e) {
            if (invalidateStyle != null)
                invalidateStyle (sender, e);
        }

        /// <summary>
        /// Returning an empty string leaves the property grid row blank for the collapsed value. X
        /// and Y are still shown when the row is expanded.
        /// </summary>
        public override string ToString () {
            return string.Empty;
        }

        /// <summary>
        /// Gets/Sets X value of the indentation.
        /// </summary>
        [Description ("Gets/Sets X value of the indentation.")]
        public int X {
            get {
                return this.x;
            }
            set {
                this.x = value;
                // The field is assigned before the event is raised, so handlers read the new
                // value.
                Ind_Changed (this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets/Sets Y value of the indentation.
        /// </summary>
        [Description ("Gets/Sets Y value of the indentation.")]
        public int Y {
            get {
                return this.y;
            }
            set {
                this.y = value;
                Ind_Changed (this, EventArgs.Empty);
            }
        }
    }
}
