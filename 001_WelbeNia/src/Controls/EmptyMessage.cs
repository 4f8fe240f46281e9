/*
 * A vertical stack holding a Font Awesome icon above a centred label, centred and expanding within
 * its parent. The Message and Icon bindable properties keep nothing of their own for display: each
 * change callback copies the new value straight into the matching child, so a binding or a XAML
 * value updates the view at once.
 */
using Xamarin.Forms;

namespace WelbeNia.Controls
{
	/// <summary>
	/// A centred icon above a message, for lists with nothing to show.
	/// </summary>
	public class EmptyMessage : StackLayout
	{
		/// <summary>
		/// Setting null while the value is already null fires no callback, so the label starts
		/// empty until a non-null message arrives.
		/// </summary>
		public static readonly BindableProperty MessageProperty =
			BindableProperty.Create(nameof(Message), typeof(string), typeof(EmptyMessage), null,
				propertyChanged: (bindable, oldValue, newValue) => ((EmptyMessage)bindable).messageLabel.Text = (string)newValue);

		public static readonly BindableProperty IconProperty =
			BindableProperty.Create(nameof(Icon), typeof(string), typeof(EmptyMessage), null,
				propertyChanged: (bindable, oldValue, newValue) => ((EmptyMessage)bindable).icon.Text = (string)newValue);

		/// <summary>
		/// Instance field initialisers run before any constructor code, so both children exist by
		/// the time a property callback can write to them.
		/// </summary>
		readonly FontAwesomeIcon icon = new FontAwesomeIcon { FontSize = 40, HorizontalOptions = LayoutOptions.Center };
		readonly Label messageLabel = new Label { HorizontalTextAlignment = TextAlignment.Center };

		public string Message
		{
			get { return (string)GetValue(MessageProperty); }
			set { SetValue(MessageProperty, value); }
		}

		public string Icon
		{
			get { return (string)GetValue(IconProperty); }
			set { SetValue(IconProperty, value); }
		}

		public EmptyMessage()
		{
			VerticalOptions = LayoutOptions.CenterAndExpand;
			Children.Add(icon);
			Children.Add(messageLabel);
		}
	}
}
