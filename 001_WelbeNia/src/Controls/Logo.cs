/*
 * An Image showing logo.png, centered horizontally, with a 20-unit bottom margin.
 */
using Xamarin.Forms;

namespace WelbeNia.Controls
{
	public class Logo: Image
	{
		public Logo()
		{
			Margin = new Thickness(0, 0, 0, 20);
			HorizontalOptions = LayoutOptions.CenterAndExpand;

			Source = "logo.png";
		}
	}
}
