/*
 * A Button that adds its own bindable Padding property of type Thickness, with a default of zero
 * on every side.
 */
using Xamarin.Forms;

namespace WelbeNia.Controls
{
	public class EnhancedButton: Button
	{
		public static BindableProperty PaddingProperty =
			BindableProperty.Create(
				nameof(Padding),
				typeof(Thickness),
				typeof(EnhancedButton),
				new Thickness());

		public Thickness Padding
		{
			get { return (Thickness)GetValue(PaddingProperty); }
			set { SetValue(PaddingProperty, value); }
		}


		public EnhancedButton()
		{
			// Sets zero padding again, which is the same value as the property's declared default.
			Padding = new Thickness(0);
		}
	}
}
