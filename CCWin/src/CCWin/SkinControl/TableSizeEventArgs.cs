/*
 * Carries one Size as event data. It is set once in the constructor and exposed only through a
 * read-only property, so handlers receiving the arguments cannot change it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CCWin.SkinClass;
using CCWin.Win32;
using CCWin.Win32.Const;
using mshtml;
using System.Security.Permissions;

namespace CCWin.SkinControl {
    public class TableSizeEventArgs : EventArgs {
        private Size selectedSize;

        public TableSizeEventArgs(Size selectedSize) {
            this.selectedSize = selectedSize;
        }

        public Size SelectedSize {
            get { return this.selectedSize; }
        }
    }
}
