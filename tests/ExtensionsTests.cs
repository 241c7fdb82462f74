/*
 * Checks the helper extensions through their observable results: enum values paired with their
 * names in declaration order, a two-dimensional array split into one list per row, a range test
 * that accepts its bounds in either order, and an in-place shuffle that keeps every item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace X3_Mayhem_Galaxy_Generator
{
    public class ExtensionsTests
    {
        [Fact]
        public void EnumListPairsEveryValueWithItsNameInOrder()
        {
            List<KeyValuePair<DayOfWeek, string>> _list = Extensions.EnumList.Of<DayOfWeek>().ToList();
            Assert.Equal(new[] { DayOfWeek.Sunday, DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday }, _list.Select(p => p.Key));
            Assert.Equal(new[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" }, _list.Select(p => p.Value));
        }

        [Fact]
        public void ToListGivesOneListPerRowInColumnOrder()
        {
            int[,] _grid = { { 1, 2, 3 }, { 4, 5, 6 } };
            List<List<int>> _rows = _grid.ToList();
            Assert.Equal(2, _rows.Count);
            Assert.Equal(new[] { 1, 2, 3 }, _rows[0]);
            Assert.Equal(new[] { 4, 5, 6 }, _rows[1]);
        }

        /// <summary>
        /// Each row gives num, lower, upper, inclusive and expected: 5 lies inside the reversed
        /// bounds 10..1, 1 equals the lower bound of 1..10 so the exclusive test rejects it, 10
        /// equals the upper bound of 1..10 and only passes because the row is inclusive, and the
        /// last two rows show that an endpoint of the reversed 10..1 is rejected when exclusive and
        /// accepted when inclusive.
        /// </summary>
        [Theory]
        [InlineData(5, 10, 1, false, true)]
        [InlineData(1, 1, 10, false, false)]
        [InlineData(10, 1, 10, true, true)]
        [InlineData(10, 10, 1, false, false)]
        [InlineData(1, 10, 1, true, true)]
        public void BetweenTakesBoundsInEitherOrder(int num, int lower, int upper, bool inclusive, bool expected)
        {
            Assert.Equal(expected, num.Between(lower, upper, inclusive));
        }

        [Fact]
        public void ShuffleKeepsTheItemsAndLeavesShortListsAlone()
        {
            List<int> _items = Enumerable.Range(1, 20).ToList();
            _items.Shuffle();
            // Sorting the shuffled list back must give 1..20 again, so no item was lost or
            // duplicated by the shuffle.
            Assert.Equal(Enumerable.Range(1, 20), _items.OrderBy(i => i));
            Assert.NotEqual(Enumerable.Range(1, 20), _items);
            List<int> _empty = new List<int>(), _one = new List<int> { 7 };
            _empty.Shuffle();
            _one.Shuffle();
            Assert.Empty(_empty);
            Assert.Equal(new[] { 7 }, _one);
        }
    }
}
