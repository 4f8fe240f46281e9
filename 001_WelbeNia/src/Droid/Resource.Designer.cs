#pragma warning disable 1591

namespace WelbeNia.Droid
{
	/// <summary>
	///  Class containing all Java references that are mapped to .NET types.
	/// </summary>
	public partial class Resource
	{
		public partial class Drawable
		{

			// aapt resource value: 0x7f020000
			public const int lc_notification_icon = 2130837504;

			static Drawable()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Drawable()
			{
			}
		}

		public partial class Style
		{
			static Style()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Style()
			{
			}
		}

		public partial class Xml
		{

			// aapt resource value: 0x7f070000
			public const int xamarin_essentials_fileprovider_file_paths = 2131165184;

			static Xml()
			{
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Xml()
			{
			}
		}
	}
}

#pragma warning restore 1591
