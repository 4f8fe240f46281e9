/*
 * A Label that draws icons by using the font family named in Typeface. The constants below are
 * one-character strings meant to be assigned to Text.
 */
using Xamarin.Forms;

namespace WelbeNia.Controls
{
	public class FontAwesomeIcon: Label
	{
		public FontAwesomeIcon()
		{
			// Set in the constructor, so each new instance starts with this family, though callers
			// can still change it afterwards.
			FontFamily = Typeface;
		}

		/// <summary>
		/// Each glyph constant draws as an icon only when the label's FontFamily resolves to this
		/// font.
		/// </summary>
		public const string Typeface = "FontAwesome";

		/// <summary>
		/// Each constant is a single character, so binding one to Text shows exactly one glyph.
		/// </summary>
		public const string History = "\uF1DA";
		public const string Search = "\uF002";
		public const string Plus = "\uF067";
		public const string Clock = "\uF017";
		public const string CircleCheck = "\uF058";
		public const string Check = "\uF00C";

		public const string Logout = "\uF08B";
		public const string Cutlery = "\uF0F5";

		public const string Trophy = "\uF091";
		public const string Ticket = "\uF145";
		public const string Heart = "\uF004";
		public const string Cogs = "\uF085";
		public const string Cog = "\uF013";
		public const string Sliders = "\uF1DE";
		public const string Plug = "\uF1E6";


		public const string ArrowRight = "\uF061";
		public const string ArrowLeft = "\uF060";

		public const string MapMarkerAlt = "\uF041";
		public const string Map = "\uF279";
		public const string Phone = "\uF095";
		public const string ArrowDown = "\uF0D7";

		public const string EnvelopeClosed = "\uF0E0";
	}
}
