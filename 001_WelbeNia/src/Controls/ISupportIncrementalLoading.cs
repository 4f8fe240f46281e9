/*
 * Contract for a list that loads more items through a command.
 */
using System.Windows.Input;

namespace WelbeNia.Controls
{
	public interface ISupportIncrementalLoading
	{
		bool IsBusy { get; }

		bool HasMoreItems { get; }

		ICommand LoadItemsCommand { get; }
	}
}
