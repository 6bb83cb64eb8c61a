using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace QUAVERO.Tests
{
	/// <summary>
	/// Answers the modal message boxes a test reaches: a UI-thread timer clicks the named button of each one that opens
	/// and keeps its text (Mono's message box is a form of the type MessageBoxForm).
	/// </summary>
	public sealed class Dialogs : IDisposable
	{
		private readonly Timer timer = new Timer { Interval = 50 };
		public readonly System.Collections.Generic.List<string> Texts = new System.Collections.Generic.List<string>();

		public Dialogs(string button = "OK")
		{
			timer.Tick += delegate
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
				{
					// Mono's message box paints its text; it keeps it in the field msgbox_text.
					Texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
					foreach (Button b in box.Controls.OfType<Button>())
					{
						if (b.Text.Replace("&", "") == button)
						{
							b.PerformClick();
						}
					}
				}
			};
			timer.Start();
		}

		public void Dispose()
		{
			timer.Dispose();
		}
	}
}
