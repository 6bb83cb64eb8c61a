namespace ColorPicker
{
	internal partial class ColorBox
	{
		public delegate void ColorChangedHandler(object sender, CCWin.SkinControl.ColorChangedEventArgs e);
	}
}
