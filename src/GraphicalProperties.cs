/*
 * Holds an element's position, size, colors, expanded size and label formatting as plain fields.
 * The edge, center and size accessors are computed from those fields on every read. Formatting is
 * created on first read, CopyValues duplicates all of it from another instance, and hit testing
 * uses the X, Y, Width and Height rectangle.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;

namespace PrireNor.PM.BPMN {
    [Serializable()]
    public class GraphicalProperties {
        public float X;
        public float Y;
        public float Width;
        public float Height;
        public Color BorderColor;
        public Color BackgroundColor;
        public bool Expanded;
        public float ExpandedWidth;
        public float ExpandedHeight;
        private Formatting formatting;

        /// <summary>
        /// Y plus Height; with Y 20 and Height 30, the bottom edge is at 50.
        /// </summary>
        public float Bottom {
            get { return this.Y + this.Height; }
        }
        public PointF Center {
            // Example: X 10, Y 20, Width 40 and Height 30 give a center of (30, 35).
            get { return new PointF(this.X + (Width / 2), this.Y + (this.Height / 2)); }
        }
        public SizeF ExpandedSize {
            get { return new SizeF(ExpandedWidth, ExpandedHeight); }
            set {
                this.ExpandedWidth = value.Width;
                this.ExpandedHeight = value.Height;
            }
        }
        public PointF Location {
            get { return new PointF(this.X, this.Y); }
            set {
                this.X = value.X;
                this.Y = value.Y;
            }
        }
        public float Right {
            get { return this.X + this.Width; }
        }
        public SizeF Size {
            get { return new SizeF(this.Width, this.Height); }
            set {
                this.Width = value.Width;
                this.Height = value.Height;
            }
        }
        /// <summary>
        /// Never returns null: a default Formatting is created on first read, and a null assignment
        /// is replaced again on the next read.
        /// </summary>
        public Formatting Formatting {
            get {
                if (this.formatting == null) {
                    this.formatting = new Formatting();
                }

                return this.formatting;
            }
            set { this.formatting = value; }
        }

        /// <summary>
        /// Formatting is cloned, so afterwards each object edits its own Formatting instance.
        /// </summary>
        public void CopyValues(GraphicalProperties obj) {
            this.X = obj.X;
            this.Y = obj.Y;
            this.Width = obj.Width;
            this.Height = obj.Height;
            this.BorderColor = obj.BorderColor;
            this.BackgroundColor = obj.BackgroundColor;
            this.Expanded = obj.Expanded;
            this.ExpandedWidth = obj.ExpandedWidth;
            this.ExpandedHeight = obj.ExpandedHeight;
            // Reading obj.Formatting creates the source's formatting if it had none, so this call
            // can also change the source.
            this.Formatting = (Formatting)obj.Formatting.Clone();
        }

        public bool IsPointInRectangle(PointF point) {
            return this.IsPointInRectangle(point.X, point.Y);
        }

        public bool IsPointInRectangle(float x, float y) {
            // The strict comparisons exclude the edges: with X 10 and Width 20, x 15 is inside but
            // x 10 and x 30 are not.
            if (x > this.X && x < this.Right && y > this.Y && y < this.Bottom) {
                return true;
            }
            return false;
        }
    }
}
