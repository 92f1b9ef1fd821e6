// Part of the ScintillaNET stand-in (see Scintilla.cs): indicators keep their settings and filled
// ranges; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ScintillaNET
{
    public enum IndicatorStyle
    {
        Plain = 0,
        StraightBox = 8
    }

    public class Indicator
    {
        // Filled ranges as [start, end) pairs, kept sorted and disjoint.
        private readonly List<int[]> ranges = new List<int[]>();

        public IndicatorStyle Style { get; set; }

        public bool Under { get; set; }

        /// <summary>
        /// Alpha and OutlineAlpha keep any value in this stub. ScintillaNET clamps both to 0–255.
        /// </summary>
        public int Alpha { get; set; }

        public int OutlineAlpha { get; set; }

        public Color ForeColor { get; set; }

        internal void Fill(int start, int end)
        {
            Clear(start, end);
            if (end <= start) return;
            int i = 0;
            while (i < ranges.Count && ranges[i][0] < start) i++;
            ranges.Insert(i, new[] { start, end });
        }

        internal void Clear(int start, int end)
        {
            var kept = new List<int[]>();
            foreach (int[] r in ranges)
            {
                if (r[1] <= start || r[0] >= end)
                {
                    kept.Add(r);
                    continue;
                }
                if (r[0] < start) kept.Add(new[] { r[0], start });
                if (r[1] > end) kept.Add(new[] { end, r[1] });
            }
            ranges.Clear();
            ranges.AddRange(kept);
        }
    }

    public class IndicatorCollection
    {
        private readonly Dictionary<int, Indicator> indicators = new Dictionary<int, Indicator>();

        public Indicator this[int index]
        {
            get
            {
                Indicator indicator;
                if (!indicators.TryGetValue(index, out indicator))
                {
                    indicator = new Indicator();
                    indicators[index] = indicator;
                }
                return indicator;
            }
        }
    }
}
