using Acr.UserDialogs;
using WelbeNia.Data;
using WelbeNia.Interfaces;
using WelbeNia.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace WelbeNia.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BlackboardsPage : ContentPage
	{
		/// <summary>
		/// Xamarin.Forms page; the XAML is compiled when the app is built, not parsed at runtime.
		/// </summary>
		public BlackboardsPage ()
		{
			// Must run first so the XAML-defined controls exist before any code touches them.
			InitializeComponent();
		}
	}
}
