/*
 * Holds text-drawing settings for a label: alignment, font name, size, style flags and color, each
 * with a default value. Every field is a value type or a string, so CopyFrom's field-by-field copy
 * yields a fully independent instance. The prototype constructor and Clone both build on that
 * copy.
 */
using System;
using System.Xml.Serialization;
using PrireNor.PM.Common;
using System.Drawing;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class Formatting : ICopiable, System.ICloneable {
        private StringAlignment alignment = StringAlignment.Center;
        private string fontName = "Segoe UI";
        private float sizeFont = 8;
        private bool bold = false;
        private bool italic = false;
        private bool strikeout = false;
        private bool underline = false;
        private Color colorFont = Color.Black;
        
        public Formatting() { }
        /// <summary>
        /// A null prototype leaves every default in place, since CopyFrom ignores anything that is
        /// not a Formatting.
        /// </summary>
        public Formatting(Formatting prototype) {
            CopyFrom(prototype);
        }

        public StringAlignment Alignment {
            get { return this.alignment; }
            set { this.alignment = value; }
        }

        public string FontName {
            get { return this.fontName; }
            set { this.fontName = value; }
        }

        public float SizeFont {
            get { return this.sizeFont; }
            set { this.sizeFont = value; }
        }

        public bool Bold {
            get { return this.bold; }
            set { this.bold = value; }
        }

        public bool Italic {
            get { return this.italic; }
            set { this.italic = value; }
        }

        public bool Strikeout {
            get { return this.strikeout; }
            set { this.strikeout = value; }
        }

        public bool Underline {
            get { return this.underline; }
            set { this.underline = value; }
        }

        public Color ColorFont {
            get { return this.colorFont; }
            set { this.colorFont = value; }
        }

        #region ICopiable Members

        /// <summary>
        /// Anything other than a Formatting, including null, is ignored and leaves this instance
        /// unchanged; otherwise all eight settings are overwritten.
        /// </summary>
        public void CopyFrom(object obj) {
            Formatting formattingObj = obj as Formatting;
            if (formattingObj != null) {
                this.alignment = formattingObj.Alignment;
                this.bold = formattingObj.Bold;
                this.colorFont = formattingObj.ColorFont;
                this.fontName = formattingObj.FontName;
                this.italic = formattingObj.Italic;
                this.sizeFont = formattingObj.SizeFont;
                this.strikeout = formattingObj.Strikeout;
                this.underline = formattingObj.Underline;
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns an independent copy through the prototype constructor; later edits to either
        /// instance do not reach the other.
        /// </summary>
        public object Clone() {
            return new Formatting(this);
        }

        #endregion
    }
}
