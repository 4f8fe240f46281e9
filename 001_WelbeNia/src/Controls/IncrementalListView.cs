using System;
using Xamarin.Forms;
using System.Linq;
using System.Windows.Input;

namespace WelbeNia.Controls
{
	/// <summary>
	/// Asks the binding context for more items as the user scrolls near the end of ItemsSource.
	/// </summary>
	public class IncrementalListView : ListView
	{
		public static readonly BindableProperty PreloadCountProperty =
			BindableProperty.Create("PreloadCount", typeof(int), typeof(IncrementalListView), default(int));

		private int lastPosition;
		private ISupportIncrementalLoading incrementalLoading;

		public IncrementalListView()
		{
			this.ItemAppearing += OnItemAppearing;
		}

		public IncrementalListView(ListViewCachingStrategy cachingStrategy) : base(cachingStrategy)
		{
			this.ItemAppearing += OnItemAppearing;
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			if (BindingContext != null)
			{
				incrementalLoading = this.BindingContext as ISupportIncrementalLoading;
			}
		}

		void OnItemAppearing(object sender, ItemVisibilityEventArgs e)
		{
			if (ItemsSource != null)
			{
				// The source is copied on every appearance to find the item's index.
				var itemsList = ItemsSource.Cast<object>().ToList();
				var currentItemIndex = itemsList.IndexOf(e.Item);

				if (PreloadCount <= 0)
					PreloadCount = 1;

				// Example: 50 items with PreloadCount 5 gives 45, so items at index 45 to 49 can
				// trigger a load.
				int lowerPosition = Math.Max(itemsList.Count - PreloadCount, 0);

				// Only a forward move past the last triggering index, or reaching the final item,
				// may request a load.
				if (currentItemIndex > lastPosition || currentItemIndex == itemsList.Count - 1)
				{
					if (currentItemIndex >= lowerPosition)
					{
						lastPosition = currentItemIndex;

						// Skipped without an incremental source, while a load or pull-to-refresh
						// runs, or once the source reports no more items.
						if (incrementalLoading != null && !incrementalLoading.IsBusy && !IsRefreshing && incrementalLoading.HasMoreItems)
						{
							LoadMoreItems();
						}
					}
				}
			}
		}

		void LoadMoreItems()
		{
			ICommand command = incrementalLoading.LoadItemsCommand;

			if (command != null && command.CanExecute(null))
				command.Execute(null);
		}

		/// <summary>
		/// Gets or sets the Preload Count. Indicates the number of items before the end
		/// of the ItemsSource when loading will begin.
		/// </summary>
		/// <value>The preload count.</value>
		public int PreloadCount
		{
			get { return (int)GetValue(PreloadCountProperty); }
			set { SetValue(PreloadCountProperty, value); }
		}
	}
}
