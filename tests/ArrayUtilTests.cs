/*
 * Checks the list extension methods InsertionIndex, BinarySearch and Shuffle against small integer
 * lists, including empty and single-item lists. The assembly attribute below turns off test
 * parallelization for the whole test assembly, so the test classes run one at a time.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

// Windows Forms under Mono is not safe to drive from several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Infragistics.Tests
{
    public class ArrayUtilTests
    {
        [Fact]
        public void InsertionIndexFindsWhereAValueKeepsTheOrder()
        {
            var list = new List<int> { 1, 3, 5 };

            // For 4 in {1, 3, 5} the expected index is 2, between 3 and 5. For 3, which equals an
            // item, it is 1, the slot of the existing 3, so the new value would go before it. An
            // empty list gives 0.
            Assert.Equal(2, list.InsertionIndex(4));
            Assert.Equal(1, list.InsertionIndex(3));
            Assert.Equal(0, new List<int>().InsertionIndex(7));
            // The comparer overload takes the searched value first and the list item second, and
            // must give the same indices as the plain overload.
            Assert.Equal(2, list.InsertionIndex((value, item) => value.CompareTo(item), 4));
            Assert.Equal(1, list.InsertionIndex((value, item) => value.CompareTo(item), 3));
            Assert.Equal(0, new List<int>().InsertionIndex((value, item) => value.CompareTo(item), 7));
        }

        [Fact]
        public void BinarySearchGivesTheIndexOrTheComplementOfTheInsertionPoint()
        {
            var list = new List<int> { 1, 3, 5, 7 };

            Assert.Equal(2, list.BinarySearch(item => 5.CompareTo(item)));
            // A missing value yields the bitwise complement of where it would go. 4 belongs at
            // index 2, giving ~2 (-3). 9 goes past the end, giving ~4. An empty list gives ~0,
            // which is -1.
            Assert.Equal(~2, list.BinarySearch(item => 4.CompareTo(item)));
            Assert.Equal(~4, list.BinarySearch(item => 9.CompareTo(item)));
            Assert.Equal(-1, new List<int>().BinarySearch(item => 1));
        }

        [Fact]
        public void ShuffleKeepsTheItems()
        {
            var list = Enumerable.Range(0, 50).ToList();
            list.Shuffle();
            // Sorting the shuffled list back must give 0 to 49 again, so shuffling may only
            // reorder items, never add, drop or change them.
            Assert.Equal(Enumerable.Range(0, 50), list.OrderBy(item => item));

            // A one-item list must come back unchanged, and the call on a null list after it
            // passes as long as it throws nothing.
            var single = new List<int> { 4 };
            single.Shuffle();
            Assert.Equal(new[] { 4 }, single);

            ((List<int>)null).Shuffle();
        }
    }
}
