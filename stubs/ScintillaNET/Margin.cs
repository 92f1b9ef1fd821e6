// Part of the ScintillaNET stand-in (see Scintilla.cs): margins keep their width; the text box shows none.
using System.Collections.Generic;

namespace ScintillaNET
{
    public class Margin
    {
        public int Width { get; set; }
    }

    public class MarginCollection
    {
        private readonly Dictionary<int, Margin> margins = new Dictionary<int, Margin>();

        public Margin this[int index]
        {
            get
            {
                Margin margin;
                if (!margins.TryGetValue(index, out margin))
                {
                    margin = new Margin();
                    margins[index] = margin;
                }
                return margin;
            }
        }
    }
}
