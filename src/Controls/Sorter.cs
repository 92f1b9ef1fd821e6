/*
 * Two comparers order SortKey entries by Label, as case-insensitive ordinal text or as
 * invariant-culture floating-point numbers, with the direction fixed when the comparer is built.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Controls {
	public class TextSortComparer : IComparer<SortKey> {
		private readonly bool ascending;

		public TextSortComparer(bool g) {
			ascending = g;
		}
		public int Compare(SortKey g, SortKey h) {
			// A null key compares equal to anything.
			if ((g == null) || (h == null)) {
				return 0;
			}
			if (ascending) {
				return global::System.String.Compare(g.Label, h.Label, global::System.StringComparison.OrdinalIgnoreCase);
			}
			return global::System.String.Compare(h.Label, g.Label, global::System.StringComparison.OrdinalIgnoreCase);
		}
	}
	/// <summary>
	/// 比较两个double类型的大小
	/// </summary>
	public class NumericSortComparer : IComparer<SortKey> {
		private readonly bool ascending;

		public NumericSortComparer(bool g) {
			ascending = g;
		}

		public int Compare(SortKey g, SortKey h) {
			if ((g == null) || (h == null)) {
				return 0;
			}
			// Both labels must parse; if either fails the pair counts as equal, so "abc" against
			// "2" returns 0.
			if (double.TryParse(g.Label, NumberStyles.Float, CultureInfo.InvariantCulture,
				out double i) && double.TryParse(h.Label, NumberStyles.Float, CultureInfo.InvariantCulture,
				out double j)) {
				if (i.Equals(j)) {
					return 0;
				}
				if (ascending) {
					if (i < j)
						return -1;
					return 1;
				}
				// Descending reverses the test: 5 against 3 returns -1, so 5 sorts first.
				if (j < i)
					return -1;
				return 1;
			}
			return 0;
		}
	}
}
