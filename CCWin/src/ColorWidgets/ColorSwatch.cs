/*
 * Holds a color together with selected and highlighted flags, read and written through paired get
 * and set methods. The constructor sets only the color, so both flags start as false.
 */
using System;
using System.Drawing;

namespace ColorWidgets {
    internal class ColorSwatch {
        Color color;
        Boolean selected;
        Boolean highlighted;

        public Color GetColor() {
            return this.color;
        }
        /// <summary>
        /// Each setter only stores its value; nothing is raised or redrawn here.
        /// </summary>
        public void SetColor(Color color) {
            this.color = color;
        }
        public Boolean GetSelected() {
            return this.selected;
        }
        public void SetSelected(Boolean selected) {
            this.selected = selected;
        }
        public Boolean GetHighlighted() {
            return this.highlighted;
        }
        public void SetHighlighted(Boolean highlighted) {
            this.highlighted = highlighted;
        }
        public ColorSwatch(Color color) {
            this.color = color;
        }
    }
}
