/*
 * An Entry whose text is centered horizontally from the moment it is constructed.
 */
using Xamarin.Forms;

namespace WelbeNia.Controls
{
	public class EnhancedEntry: Entry
	{
		public EnhancedEntry()
		{
			this.HorizontalTextAlignment = TextAlignment.Center;
		}
	}
}
