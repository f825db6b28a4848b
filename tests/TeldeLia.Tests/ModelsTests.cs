/*
 * Checks that SortedObservableCollection re-sorts an item assigned through its indexer.
 */
using TeldeLia.Models;

namespace TeldeLia.Tests;

public class ModelsTests
{
	[Fact]
	public void A_replaced_item_is_sorted_in_among_equal_copies()
	{
		var items = new SortedObservableCollection<int> { 0, 1, 1, 2 };
		// Index 3 holds 2; writing 0 there gives 0,1,1,0, which the collection re-sorts to
		// 0,0,1,1.
		items[3] = 0;
		Assert.Equal(new[] { 0, 0, 1, 1 }, items);
	}
}
