/*
 * Holds a link's text, its icon string and the command it runs.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace WelbeNia.Controls
{
	public class MainLink
	{
		public string Text { get; set; }
		public ICommand Command { get; set; }

		public string Icon { get; set; }

		public MainLink(string name, string icon, ICommand command = null)
		{
			Text = name;
			Icon = icon;
			// A null command becomes a Command that does nothing, so Command starts out non-null.
			Command = command ?? new Command(() => { });
		}
	}
}
