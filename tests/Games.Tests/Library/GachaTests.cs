/*
 * Checks GachaTable's weighted draw using a Random whose Next returns set values. Items take
 * ranges by running totals of their frequencies, and a draw wraps past the total. The tests also
 * cover removal, concatenation, an empty table and an out-of-range lookup.
 */
using System;
using System.Collections.Generic;
using gartaVel.Engine.Gacha;
using Xunit;

namespace Games.Tests.Library
{
	public class GachaTests
	{
		/// <summary>
		/// Hands out the given numbers in turn, so each draw is known.
		/// </summary>
		class FixedRandom : Random
		{
			readonly Queue<int> values;
			public FixedRandom(params int[] values) { this.values = new Queue<int>(values); }
			/// <summary>
			/// The expected draws hold only if the table calls this overload. Drawing more times
			/// than there are values makes Dequeue throw.
			/// </summary>
			public override int Next() { return values.Dequeue(); }
		}

		static GachaTable<string> Table(Random random)
		{
			var table = new GachaTable<string>(random);
			table.AddItem("a", 3);
			table.AddItem("b", 5);
			table.AddItem("c", 2);
			return table;
		}

		[Fact]
		public void DrawsByFrequency()
		{
			// Frequencies 3, 5 and 2 give running totals of 3, 8 and 10. So 0–2 draw a, 3–7 draw
			// b, 8–9 draw c, and 10 and 13 wrap to 0 and 3.
			IGachaTable<string> table = Table(new FixedRandom(0, 2, 3, 7, 8, 9, 10, 13));
			var drawn = new List<string>();
			for (int i = 0; i < 8; i++)
				drawn.Add(table.SelectRandomItem());
			Assert.Equal(new[] { "a", "a", "b", "b", "c", "c", "a", "b" }, drawn);
		}

		[Fact]
		public void RemoveAndConcatKeepRunningTotals()
		{
			// Removing b leaves totals of 3 and 5, and d with frequency 2 brings the total to 7,
			// so 3 and 4 draw c while 5 and 6 draw d.
			var table = Table(new FixedRandom(3, 4, 5, 6));
			table.RemoveItem("b");
			var other = new GachaTable<string>(new Random());
			other.AddSameFrequencyItemList(new List<string> { "d" }, 2);
			table.Concat(other);
			Assert.Equal(new[] { "a", "c", "d" }, table.GetItemList());
			Assert.Equal(new[] { "c", "c", "d", "d" }, new[] { table.SelectRandomItem(), table.SelectRandomItem(), table.SelectRandomItem(), table.SelectRandomItem() });
		}

		[Fact]
		public void EmptyTableRefusesToDraw()
		{
			var table = new GachaTable<string>(new Random());
			// Zero and negative frequencies add nothing, so the total stays 0 and a draw divides
			// by it.
			table.AddItem("a", 0);
			table.AddSameFrequencyItemList(new[] { "b" }, -1);
			Assert.True(table.IsEmpty);
			Assert.Throws<DivideByZeroException>(() => table.SelectRandomItem());
		}

		[Fact]
		public void ValueBeyondTheTotalThrows()
		{
			// The value 10 equals the total and lies beyond the last range, so the search between
			// indexes 0 and 2 throws.
			Assert.Throws<ArgumentOutOfRangeException>(() => Table(new Random()).FindIndexOfProb(10, 0, 2));
		}
	}
}
