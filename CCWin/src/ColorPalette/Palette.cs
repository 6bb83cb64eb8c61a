/*
 * Builds a fixed 40-colour palette, a parallel table of localized captions, and a cached grayscale
 * image filter for GDI+ drawing. The static constructor fills the named colour fields first and
 * then copies them into ColorTable, so the table always matches the fields as they were at type
 * initialization. Captions are looked up once by numeric id from ResourceStrings and stored in
 * StringTable. CreateGrayscaleAttributes builds a colour matrix through the small setter helpers
 * and keeps the resulting ImageAttributes for later calls. ColorsEqual compares colours by their
 * red, green and blue channels only.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

namespace ColorPalette
{
	internal partial class Palette
	{
		/// <summary>
		/// Compares only R, G and B, so alpha and the known-colour name are ignored. For example,
		/// Color.Black and FromRgb(0, 0, 0) are unequal under Color's own equality but return true
		/// here, as do NavyDark and IndigoBlue, which are both (0, 0, 128).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ColorsEqual(Color a, Color b)
		{
			return a.R == b.R && a.G == b.G && a.B == b.B;
		}

		/// <summary>
		/// Each named colour field is set once by the static constructor. They are plain static
		/// fields, so reassigning one later does not change the copy already stored in ColorTable.
		/// </summary>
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

		/// <summary>
		/// Holds a Color[] of 40 entries, typed as object, so readers must cast it back to Color[]
		/// before indexing.
		/// </summary>
		internal static object ColorTable;

		/// <summary>
		/// Holds a string[] of 41 captions, typed as object. It has one more entry than ColorTable,
		/// so any caller that pairs indexes between the two must account for that.
		/// </summary>
		internal static object StringTable;

		/// <summary>
		/// Lazily created cache for CreateGrayscaleAttributes. It stays null until the first call.
		/// </summary>
		private static object grayscaleAttributes;

		/// <summary>
		/// Returns one shared ImageAttributes whose colour matrix replaces each of R, G and B with
		/// their average. For example, a pixel of (90, 150, 210) is drawn as (150, 150, 150). After
		/// the first call, every call returns the same instance, so callers share it rather than
		/// own it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static ImageAttributes CreateGrayscaleAttributes()
		{
			// Once the cache is filled, the matrix is not rebuilt and the cached object is
			// returned directly.
			if (Palette.grayscaleAttributes != null)
			{
				return (ImageAttributes)Palette.grayscaleAttributes;
			}
			// A new ColorMatrix starts as the identity matrix, so the alpha row and column and the
			// translation row keep their identity values, and transparency passes through
			// unchanged.
			ColorMatrix colorMatrix = new ColorMatrix();
			// Entry [row, column] weights input channel row into output channel column. Setting
			// all nine red, green and blue entries to 1/3 makes every output channel the same
			// average. Three times 0.33333334f is about 1.0, so white stays white.
			Palette.SetMatrix00(colorMatrix, 0.33333334f);
			Palette.SetMatrix01(colorMatrix, 0.33333334f);
			Palette.SetMatrix02(colorMatrix, 0.33333334f);
			Palette.SetMatrix10(colorMatrix, 0.33333334f);
			Palette.SetMatrix11(colorMatrix, 0.33333334f);
			Palette.SetMatrix12(colorMatrix, 0.33333334f);
			Palette.SetMatrix20(colorMatrix, 0.33333334f);
			Palette.SetMatrix21(colorMatrix, 0.33333334f);
			Palette.SetMatrix22(colorMatrix, 0.33333334f);
			// The field is assigned before the matrix is applied, so the cache already points at
			// this object while it is being configured.
			Palette.grayscaleAttributes = new ImageAttributes();
			// The Default flag adjusts every colour, grays included. ColorAdjustType.Bitmap limits
			// the matrix to bitmap drawing with these attributes.
			Palette.ApplyColorMatrix(Palette.grayscaleAttributes, colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			return (ImageAttributes)Palette.grayscaleAttributes;
		}

		/// <summary>
		/// Runs once, before first use of any Palette member. It must assign the named fields
		/// before building ColorTable, because the table copies their current values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static Palette()
		{
			Palette.CornsilkTone = Palette.FromRgb(255, 240, 207);
			Palette.AmberAccent = Palette.FromRgb(249, 179, 48);
			Palette.OrangeTangerine = Palette.FromRgb(254, 128, 62);
			Palette.WarmGray = Palette.FromRgb(172, 168, 153);
			Palette.SlateBlue = Palette.FromRgb(83, 87, 102);
			// NavyDark is assigned the same RGB value as IndigoBlue, so ColorsEqual cannot tell
			// the two apart.
			Palette.NavyDark = Palette.FromRgb(0, 0, 128);
			Palette.OffWhite = Palette.FromRgb(248, 248, 248);
			// Black, Green, Teal, Blue, Red and White come from the framework's known colours, not
			// from FromRgb. They match FromRgb values under ColorsEqual but not under Color's own
			// equality.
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

			// Color is a struct, so each array slot holds a copy of the field value at this
			// moment. The order here fixes each colour's index, from Ink at 0 to WhiteTone at 39.
			Color[] colors = new Color[40];
			colors[0] = Palette.Ink;
			colors[1] = Palette.BrownRust;
			colors[2] = Palette.OliveDeep;
			colors[3] = Palette.ForestDeep;
			colors[4] = Palette.TealNavy;
			colors[5] = Palette.IndigoBlue;
			colors[6] = Palette.IndigoSoft;
			colors[7] = Palette.CharcoalGray;
			colors[8] = Palette.MaroonRed;
			colors[9] = Palette.TangerineBright;
			colors[10] = Palette.OliveGreen;
			colors[11] = Palette.GreenTone;
			colors[12] = Palette.TealTone;
			colors[13] = Palette.BlueTone;
			colors[14] = Palette.LavenderGray;
			colors[15] = Palette.MidGray;
			colors[16] = Palette.RedTone;
			colors[17] = Palette.LightOrange;
			colors[18] = Palette.LimeGreen;
			colors[19] = Palette.SeaGreen;
			colors[20] = Palette.Turquoise;
			colors[21] = Palette.RoyalBlue;
			colors[22] = Palette.PurpleDeep;
			colors[23] = Palette.SilverGray;
			colors[24] = Palette.Magenta;
			colors[25] = Palette.GoldYellow;
			colors[26] = Palette.YellowBright;
			colors[27] = Palette.BrightGreen;
			colors[28] = Palette.CyanBright;
			colors[29] = Palette.SkyBlue;
			colors[30] = Palette.PlumRose;
			colors[31] = Palette.SilverLight;
			colors[32] = Palette.PinkSoft;
			colors[33] = Palette.PeachSoft;
			colors[34] = Palette.LightYellow;
			colors[35] = Palette.MintSoft;
			colors[36] = Palette.IceBlue;
			colors[37] = Palette.PaleBlue;
			colors[38] = Palette.LilacSoft;
			colors[39] = Palette.WhiteTone;
			// The array is published only after every slot is filled.
			Palette.ColorTable = colors;

			// Each caption is fetched by a numeric resource id. The index into this array is what
			// callers use, so reordering these lines changes which caption each index returns.
			string[] captions = new string[41];
			captions[0] = ResourceStrings.ResourceStrings.GetString(8270);
			captions[1] = ResourceStrings.ResourceStrings.GetString(8284);
			captions[2] = ResourceStrings.ResourceStrings.GetString(8298);
			captions[3] = ResourceStrings.ResourceStrings.GetString(8324);
			captions[4] = ResourceStrings.ResourceStrings.GetString(8348);
			captions[5] = ResourceStrings.ResourceStrings.GetString(8370);
			captions[6] = ResourceStrings.ResourceStrings.GetString(8392);
			captions[7] = ResourceStrings.ResourceStrings.GetString(8408);
			captions[8] = ResourceStrings.ResourceStrings.GetString(8428);
			captions[9] = ResourceStrings.ResourceStrings.GetString(8448);
			captions[10] = ResourceStrings.ResourceStrings.GetString(8464);
			captions[11] = ResourceStrings.ResourceStrings.GetString(8490);
			captions[12] = ResourceStrings.ResourceStrings.GetString(8504);
			captions[13] = ResourceStrings.ResourceStrings.GetString(8516);
			captions[14] = ResourceStrings.ResourceStrings.GetString(8528);
			captions[15] = ResourceStrings.ResourceStrings.GetString(8550);
			captions[16] = ResourceStrings.ResourceStrings.GetString(8570);
			captions[17] = ResourceStrings.ResourceStrings.GetString(8580);
			captions[18] = ResourceStrings.ResourceStrings.GetString(8608);
			captions[19] = ResourceStrings.ResourceStrings.GetString(8620);
			captions[20] = ResourceStrings.ResourceStrings.GetString(8642);
			captions[21] = ResourceStrings.ResourceStrings.GetString(8654);
			captions[22] = ResourceStrings.ResourceStrings.GetString(8678);
			captions[23] = ResourceStrings.ResourceStrings.GetString(8694);
			captions[24] = ResourceStrings.ResourceStrings.GetString(8714);
			captions[25] = ResourceStrings.ResourceStrings.GetString(8726);
			captions[26] = ResourceStrings.ResourceStrings.GetString(8738);
			captions[27] = ResourceStrings.ResourceStrings.GetString(8754);
			captions[28] = ResourceStrings.ResourceStrings.GetString(8782);
			captions[29] = ResourceStrings.ResourceStrings.GetString(8804);
			captions[30] = ResourceStrings.ResourceStrings.GetString(8824);
			captions[31] = ResourceStrings.ResourceStrings.GetString(8836);
			captions[32] = ResourceStrings.ResourceStrings.GetString(8856);
			captions[33] = ResourceStrings.ResourceStrings.GetString(8868);
			captions[34] = ResourceStrings.ResourceStrings.GetString(8878);
			captions[35] = ResourceStrings.ResourceStrings.GetString(8906);
			captions[36] = ResourceStrings.ResourceStrings.GetString(8932);
			captions[37] = ResourceStrings.ResourceStrings.GetString(8966);
			captions[38] = ResourceStrings.ResourceStrings.GetString(8988);
			captions[39] = ResourceStrings.ResourceStrings.GetString(9008);
			captions[40] = ResourceStrings.ResourceStrings.GetString(9022);
			// The captions are resolved once here. Later changes in the resource lookup's result
			// are not reflected in StringTable.
			Palette.StringTable = captions;
		}

		/// <summary>
		/// Writes one cell of a ColorMatrix passed in as object. ColorMatrix is a reference type,
		/// so the caller's matrix is changed in place. Passing any other type throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMatrix00(object matrix, float value)
		{
			((ColorMatrix)matrix).Matrix00 = value;
		}

		/// <summary>
		/// Matrix01 is row 0, column 1, so this value scales input red into output green.
		/// </summary>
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

		/// <summary>
		/// Matrix10 is row 1, column 0, so this value scales input green into output red.
		/// </summary>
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

		/// <summary>
		/// Matrix20 is row 2, column 0, so this value scales input blue into output red.
		/// </summary>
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

		/// <summary>
		/// Matrix22 is row 2, column 2, so this value scales input blue into output blue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMatrix22(object matrix, float value)
		{
			((ColorMatrix)matrix).Matrix22 = value;
		}

		/// <summary>
		/// Casts both arguments to their GDI+ types and installs the matrix on the attributes. Any
		/// earlier colour matrix for the same adjust type is replaced.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyColorMatrix(object attributes, object matrix, ColorMatrixFlag flags, ColorAdjustType adjustType)
		{
			((ImageAttributes)attributes).SetColorMatrix((ColorMatrix)matrix, flags, adjustType);
		}

		/// <summary>
		/// Color.FromArgb with three arguments sets alpha to 255 and throws ArgumentException if
		/// any component lies outside 0 to 255.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color FromRgb(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		/// <summary>
		/// Returns the known colour Black, whose RGB is (0, 0, 0).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		/// <summary>
		/// Color.Green is (0, 128, 0), not full-intensity green. BrightGreen holds (0, 255, 0).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetGreenColor()
		{
			return Color.Green;
		}

		/// <summary>
		/// Color.Teal is (0, 128, 128).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTealColor()
		{
			return Color.Teal;
		}

		/// <summary>
		/// Color.Blue is (0, 0, 255).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}

		/// <summary>
		/// Color.Red is (255, 0, 0).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetRedColor()
		{
			return Color.Red;
		}

		/// <summary>
		/// Color.White is (255, 255, 255). It fills the last slot of ColorTable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}
	}
}
