// Part of the ScintillaNET stand-in (see Scintilla.cs): lines worked out from the text. A line ends
// after "\r\n", "\n" or "\r"; EndPosition and Text include the line end, as in ScintillaNET.
using System.Collections.Generic;

namespace ScintillaNET
{
    public class Line
    {
        private readonly Scintilla owner;
        private readonly int index;

        internal Line(Scintilla owner, int index)
        {
            this.owner = owner;
            this.index = index;
        }

        public int Position
        {
            get { return LineCollection.Starts(owner.Text)[index]; }
        }

        public int EndPosition
        {
            get
            {
                string text = owner.Text;
                List<int> starts = LineCollection.Starts(text);
                return index + 1 < starts.Count ? starts[index + 1] : text.Length;
            }
        }

        public string Text
        {
            get
            {
                int start = Position;
                return owner.GetTextRange(start, EndPosition - start);
            }
        }
    }

    public class LineCollection
    {
        private readonly Scintilla owner;

        internal LineCollection(Scintilla owner)
        {
            this.owner = owner;
        }

        public Line this[int index]
        {
            get
            {
                List<int> starts = Starts(owner.Text);
                if (index < 0) index = 0;
                if (index >= starts.Count) index = starts.Count - 1;
                return new Line(owner, index);
            }
        }

        internal int FromPosition(int position)
        {
            List<int> starts = Starts(owner.Text);
            int line = 0;
            while (line + 1 < starts.Count && starts[line + 1] <= position)
            {
                line++;
            }
            return line;
        }

        internal static List<int> Starts(string text)
        {
            var starts = new List<int> { 0 };
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                {
                    i++;
                }
                if (c == '\r' || c == '\n')
                {
                    starts.Add(i + 1);
                }
            }
            return starts;
        }
    }
}
