// Stand-in for the HZH_Controls library (not served by NuGet), written from QUAVERO's calls only:
// a bordered date (or date and time) picker.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HZH_Controls.Controls
{
    public class UCDatePickerExt2 : UCControlBase
    {
        private readonly DateTimePicker picker = new DateTimePicker();

        private DateTimePickerType timeType = DateTimePickerType.DateTime;

        public UCDatePickerExt2()
        {
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            Controls.Add(picker);
        }

        /// <summary>
        /// The date (and time) shown, which the user can change.
        /// </summary>
        public DateTime CurrentTime
        {
            get { return picker.Value; }
            set { picker.Value = value; }
        }

        public DateTimePickerType TimeType
        {
            get { return timeType; }
            set
            {
                timeType = value;
                picker.CustomFormat = value == DateTimePickerType.Date ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss";
            }
        }

        public Color SelectColor { get; set; }

        public int TimeFontSize { get; set; }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int left = Padding.Left + (IsRadius ? ConerRadius / 2 : 0);
            picker.SetBounds(left, (Height - picker.Height) / 2, Math.Max(1, Width - left * 2), picker.Height);
        }
    }
}
