/*
 * A TabbedPage subclass that adds nothing; its constructor body is empty.
 */
using Xamarin.Forms;

namespace WelbeNia.Controls
{
	public class EnhancedTabbedPage : TabbedPage
	{
		public EnhancedTabbedPage()
		{

		}
	}
}
