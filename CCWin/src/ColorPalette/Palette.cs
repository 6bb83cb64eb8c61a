using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

namespace ColorPalette
{
	internal partial class Palette
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ColorsEqual(Color a, Color b)
		{
			// Alpha is ignored, so a transparent colour and an opaque one with the same R, G and B
			// compare equal; named and ARGB-built colours with the same channels also match,
			// unlike Color's own Equals.
			return a.R == b.R && a.G == b.G && a.B == b.B;
		}

		internal static Color CornsilkTone;

		internal static Color AmberAccent;

		internal static Color OrangeTangerine;

		internal static Color WarmGray;

		internal static Color SlateBlue;

		internal static Color NavyDark;

		internal static Color OffWhite;

		internal static Color Ink;

		internal static Color BrownRust;

		internal static Color OliveDeep;

		internal static Color ForestDeep;

		internal static Color TealNavy;

		internal static Color IndigoBlue;

		internal static Color IndigoSoft;

		internal static Color CharcoalGray;

		internal static Color MaroonRed;

		internal static Color TangerineBright;

		internal static Color OliveGreen;

		internal static Color GreenTone;

		internal static Color TealTone;

		internal static Color BlueTone;

		internal static Color LavenderGray;

		internal static Color MidGray;

		internal static Color RedTone;

		internal static Color LightOrange;

		internal static Color LimeGreen;

		internal static Color SeaGreen;

		internal static Color Turquoise;

		internal static Color RoyalBlue;

		internal static Color PurpleDeep;

		internal static Color SilverGray;

		internal static Color Magenta;

		internal static Color GoldYellow;

		internal static Color YellowBright;

		internal static Color BrightGreen;

		internal static Color CyanBright;

		internal static Color SkyBlue;

		internal static Color PlumRose;

		internal static Color SilverLight;

		internal static Color PinkSoft;

		internal static Color PeachSoft;

		internal static Color LightYellow;

		internal static Color MintSoft;

		internal static Color IceBlue;

		internal static Color PaleBlue;

		internal static Color LilacSoft;

		internal static Color WhiteTone;

		internal static object ColorTable;

		internal static object StringTable;

		private static object grayscaleAttributes;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static ImageAttributes CreateGrayscaleAttributes()
		{
			// The filter is built once and then shared, so every caller gets the same
			// ImageAttributes; disposing or changing it affects all later callers. The check and
			// the store are not locked, so two threads racing on first use can each build one.
			if (Palette.grayscaleAttributes != null)
			{
				return (ImageAttributes)Palette.grayscaleAttributes;
			}
			// Each output channel becomes the plain average of the input red, green and blue, so a
			// pixel (90, 150, 210) turns into (150, 150, 150). Alpha is left as the identity
			// matrix sets it, so transparency survives.
			ColorMatrix colorMatrix = new ColorMatrix();
			// Rows 0 to 2 are the input red, green and blue and columns 0 to 2 are the output
			// channels; all nine cells must hold the same weight, or the result takes on a tint
			// instead of staying grey.
			Palette.SetMatrix00(colorMatrix, 0.33333334f);
			Palette.SetMatrix01(colorMatrix, 0.33333334f);
			Palette.SetMatrix02(colorMatrix, 0.33333334f);
			Palette.SetMatrix10(colorMatrix, 0.33333334f);
			Palette.SetMatrix11(colorMatrix, 0.33333334f);
			Palette.SetMatrix12(colorMatrix, 0.33333334f);
			Palette.SetMatrix20(colorMatrix, 0.33333334f);
			Palette.SetMatrix21(colorMatrix, 0.33333334f);
			Palette.SetMatrix22(colorMatrix, 0.33333334f);
			Palette.grayscaleAttributes = new ImageAttributes();
			// The matrix is bound to the Bitmap adjust type only, so pens, brushes and other
			// adjust types drawn with these attributes are not turned grey.
			Palette.ApplyColorMatrix(Palette.grayscaleAttributes, colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			return (ImageAttributes)Palette.grayscaleAttributes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Palette()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Palette()
		{
			Palette.CornsilkTone = Palette.FromRgb(255, 240, 207);
			Palette.AmberAccent = Palette.FromRgb(249, 179, 48);
			Palette.OrangeTangerine = Palette.FromRgb(254, 128, 62);
			Palette.WarmGray = Palette.FromRgb(172, 168, 153);
			Palette.SlateBlue = Palette.FromRgb(83, 87, 102);
			// NavyDark and IndigoBlue hold the same value (0, 0, 128), so ColorsEqual cannot tell
			// them apart and a search of ColorTable by colour finds IndigoBlue at index 5.
			Palette.NavyDark = Palette.FromRgb(0, 0, 128);
			Palette.OffWhite = Palette.FromRgb(248, 248, 248);
			// The colours taken from the Color presets are named colours, so Color.Equals treats
			// them as different from ARGB-built colours with the same channels; ColorsEqual does
			// not.
			Palette.Ink = Palette.GetBlackColor();
			Palette.BrownRust = Palette.FromRgb(153, 51, 0);
			Palette.OliveDeep = Palette.FromRgb(51, 51, 0);
			Palette.ForestDeep = Palette.FromRgb(0, 51, 0);
			Palette.TealNavy = Palette.FromRgb(0, 51, 102);
			Palette.IndigoBlue = Palette.FromRgb(0, 0, 128);
			Palette.IndigoSoft = Palette.FromRgb(51, 51, 153);
			Palette.CharcoalGray = Palette.FromRgb(51, 51, 51);
			Palette.MaroonRed = Palette.FromRgb(128, 0, 0);
			Palette.TangerineBright = Palette.FromRgb(255, 102, 0);
			Palette.OliveGreen = Palette.FromRgb(128, 128, 0);
			Palette.GreenTone = Palette.GetGreenColor();
			Palette.TealTone = Palette.GetTealColor();
			Palette.BlueTone = Palette.GetBlueColor();
			Palette.LavenderGray = Palette.FromRgb(102, 102, 153);
			Palette.MidGray = Palette.FromRgb(128, 128, 128);
			Palette.RedTone = Palette.GetRedColor();
			Palette.LightOrange = Palette.FromRgb(255, 153, 0);
			Palette.LimeGreen = Palette.FromRgb(153, 204, 0);
			Palette.SeaGreen = Palette.FromRgb(51, 153, 102);
			Palette.Turquoise = Palette.FromRgb(51, 204, 204);
			Palette.RoyalBlue = Palette.FromRgb(51, 102, 255);
			Palette.PurpleDeep = Palette.FromRgb(128, 0, 128);
			Palette.SilverGray = Palette.FromRgb(153, 153, 153);
			Palette.Magenta = Palette.FromRgb(255, 0, 255);
			Palette.GoldYellow = Palette.FromRgb(255, 204, 0);
			Palette.YellowBright = Palette.FromRgb(255, 255, 0);
			Palette.BrightGreen = Palette.FromRgb(0, 255, 0);
			Palette.CyanBright = Palette.FromRgb(0, 255, 255);
			Palette.SkyBlue = Palette.FromRgb(0, 204, 255);
			Palette.PlumRose = Palette.FromRgb(153, 51, 102);
			Palette.SilverLight = Palette.FromRgb(192, 192, 192);
			Palette.PinkSoft = Palette.FromRgb(255, 153, 204);
			Palette.PeachSoft = Palette.FromRgb(255, 204, 153);
			Palette.LightYellow = Palette.FromRgb(255, 255, 153);
			Palette.MintSoft = Palette.FromRgb(204, 255, 204);
			Palette.IceBlue = Palette.FromRgb(204, 255, 255);
			Palette.PaleBlue = Palette.FromRgb(153, 204, 255);
			Palette.LilacSoft = Palette.FromRgb(204, 153, 255);
			Palette.WhiteTone = Palette.GetWhiteColor();

			// The table order is the order the picker shows, five rows of eight from dark to
			// light; moving an entry also moves which caption belongs to it in StringTable.
			Color[] array = new Color[40];
			array[0] = Palette.Ink;
			array[1] = Palette.BrownRust;
			array[2] = Palette.OliveDeep;
			array[3] = Palette.ForestDeep;
			array[4] = Palette.TealNavy;
			array[5] = Palette.IndigoBlue;
			array[6] = Palette.IndigoSoft;
			array[7] = Palette.CharcoalGray;
			array[8] = Palette.MaroonRed;
			array[9] = Palette.TangerineBright;
			array[10] = Palette.OliveGreen;
			array[11] = Palette.GreenTone;
			array[12] = Palette.TealTone;
			array[13] = Palette.BlueTone;
			array[14] = Palette.LavenderGray;
			array[15] = Palette.MidGray;
			array[16] = Palette.RedTone;
			array[17] = Palette.LightOrange;
			array[18] = Palette.LimeGreen;
			array[19] = Palette.SeaGreen;
			array[20] = Palette.Turquoise;
			array[21] = Palette.RoyalBlue;
			array[22] = Palette.PurpleDeep;
			array[23] = Palette.SilverGray;
			array[24] = Palette.Magenta;
			array[25] = Palette.GoldYellow;
			array[26] = Palette.YellowBright;
			array[27] = Palette.BrightGreen;
			array[28] = Palette.CyanBright;
			array[29] = Palette.SkyBlue;
			array[30] = Palette.PlumRose;
			array[31] = Palette.SilverLight;
			array[32] = Palette.PinkSoft;
			array[33] = Palette.PeachSoft;
			array[34] = Palette.LightYellow;
			array[35] = Palette.MintSoft;
			array[36] = Palette.IceBlue;
			array[37] = Palette.PaleBlue;
			array[38] = Palette.LilacSoft;
			array[39] = Palette.WhiteTone;
			// Stored as object, so readers must cast to Color[]; the array itself is shared, and
			// writing into it changes the palette for every reader.
			Palette.ColorTable = array;

			// There is one caption more than there are colours; entries 0 to 39 pair with
			// ColorTable by index, and entry 40 has no colour beside it.
			string[] array2 = new string[41];
			// Captions are looked up once here, so they keep the text they had when the class
			// first loaded.
			array2[0] = ResourceStrings.ResourceStrings.GetString(8270);
			array2[1] = ResourceStrings.ResourceStrings.GetString(8284);
			array2[2] = ResourceStrings.ResourceStrings.GetString(8298);
			array2[3] = ResourceStrings.ResourceStrings.GetString(8324);
			array2[4] = ResourceStrings.ResourceStrings.GetString(8348);
			array2[5] = ResourceStrings.ResourceStrings.GetString(8370);
			array2[6] = ResourceStrings.ResourceStrings.GetString(8392);
			array2[7] = ResourceStrings.ResourceStrings.GetString(8408);
			array2[8] = ResourceStrings.ResourceStrings.GetString(8428);
			array2[9] = ResourceStrings.ResourceStrings.GetString(8448);
			array2[10] = ResourceStrings.ResourceStrings.GetString(8464);
			array2[11] = ResourceStrings.ResourceStrings.GetString(8490);
			array2[12] = ResourceStrings.ResourceStrings.GetString(8504);
			array2[13] = ResourceStrings.ResourceStrings.GetString(8516);
			array2[14] = ResourceStrings.ResourceStrings.GetString(8528);
			array2[15] = ResourceStrings.ResourceStrings.GetString(8550);
			array2[16] = ResourceStrings.ResourceStrings.GetString(8570);
			array2[17] = ResourceStrings.ResourceStrings.GetString(8580);
			array2[18] = ResourceStrings.ResourceStrings.GetString(8608);
			array2[19] = ResourceStrings.ResourceStrings.GetString(8620);
			array2[20] = ResourceStrings.ResourceStrings.GetString(8642);
			array2[21] = ResourceStrings.ResourceStrings.GetString(8654);
			array2[22] = ResourceStrings.ResourceStrings.GetString(8678);
			array2[23] = ResourceStrings.ResourceStrings.GetString(8694);
			array2[24] = ResourceStrings.ResourceStrings.GetString(8714);
			array2[25] = ResourceStrings.ResourceStrings.GetString(8726);
			array2[26] = ResourceStrings.ResourceStrings.GetString(8738);
			array2[27] = ResourceStrings.ResourceStrings.GetString(8754);
			array2[28] = ResourceStrings.ResourceStrings.GetString(8782);
			array2[29] = ResourceStrings.ResourceStrings.GetString(8804);
			array2[30] = ResourceStrings.ResourceStrings.GetString(8824);
			array2[31] = ResourceStrings.ResourceStrings.GetString(8836);
			array2[32] = ResourceStrings.ResourceStrings.GetString(8856);
			array2[33] = ResourceStrings.ResourceStrings.GetString(8868);
			array2[34] = ResourceStrings.ResourceStrings.GetString(8878);
			array2[35] = ResourceStrings.ResourceStrings.GetString(8906);
			array2[36] = ResourceStrings.ResourceStrings.GetString(8932);
			array2[37] = ResourceStrings.ResourceStrings.GetString(8966);
			array2[38] = ResourceStrings.ResourceStrings.GetString(8988);
			array2[39] = ResourceStrings.ResourceStrings.GetString(9008);
			array2[40] = ResourceStrings.ResourceStrings.GetString(9022);
			Palette.StringTable = array2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMatrix00(object matrix, float value)
		{
			((ColorMatrix)matrix).Matrix00 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMatrix01(object matrix, float value)
		{
			((ColorMatrix)matrix).Matrix01 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMatrix02(object matrix, float value)
		{
			((ColorMatrix)matrix).Matrix02 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMatrix10(object matrix, float value)
		{
			((ColorMatrix)matrix).Matrix10 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMatrix11(object matrix, float value)
		{
			((ColorMatrix)matrix).Matrix11 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMatrix12(object matrix, float value)
		{
			((ColorMatrix)matrix).Matrix12 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMatrix20(object matrix, float value)
		{
			((ColorMatrix)matrix).Matrix20 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMatrix21(object matrix, float value)
		{
			((ColorMatrix)matrix).Matrix21 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMatrix22(object matrix, float value)
		{
			((ColorMatrix)matrix).Matrix22 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyColorMatrix(object attributes, object matrix, ColorMatrixFlag flags, ColorAdjustType adjustType)
		{
			((ImageAttributes)attributes).SetColorMatrix((ColorMatrix)matrix, flags, adjustType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color FromRgb(int red, int green, int blue)
		{
			// Each channel must be 0 to 255, or Color.FromArgb throws; a throw here would fail the
			// static constructor and leave the whole type unusable.
			return Color.FromArgb(red, green, blue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetGreenColor()
		{
			return Color.Green;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTealColor()
		{
			return Color.Teal;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetRedColor()
		{
			return Color.Red;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}
	}
}
