/*
 * Holds a color as hue, saturation and luminance, with setters that clamp or wrap input so stored
 * values stay in range; the three-argument constructor goes through those setters.
 */
using System;

namespace CCWin.Imaging
{
	public class HSL
	{
		private int _hue;

		private double _saturation;

		private double _luminance;

		public int Hue
		{
			get
			{
				return _hue;
			}
			set
			{
				if (value > 360)
				{
					// Values above 360 wrap by integer division: 370 becomes 10 and 720 becomes 0,
					// while exactly 360 is kept.
					_hue = value - value / 360 * 360;
					return;
				}
				if (value < 0)
				{
					_hue = 0;
					return;
				}
				_hue = value;
			}
		}

		public double Saturation
		{
			get
			{
				return _saturation;
			}
			set
			{
				if (value > 1.0)
				{
					// Anything above 1.0 is stored as 1.0.
					_saturation = Math.Min(value, 1.0);
				}
				else if (value < 0.0)
				{
					_saturation = 0.0;
				}
				else
				{
					_saturation = value;
				}
			}
		}

		public double Luminance
		{
			get
			{
				return _luminance;
			}
			set
			{
				if (value > 1.0)
				{
					_luminance = Math.Min(value, 1.0);
				}
				else if (value < 0.0)
				{
					_luminance = 0.0;
				}
				else
				{
					_luminance = value;
				}
			}
		}

		public HSL()
		{
		}

		public HSL(int hue, double saturation, double luminance)
		{
			Hue = hue;
			Saturation = saturation;
			Luminance = luminance;
		}

		public override string ToString()
		{
			// The format string comes from the resource table.
			return string.Format(ResourceStrings.ResourceStrings.GetString(7942), _hue, _saturation, _luminance);
		}
	}
}
