// Part of the ScintillaNET stand-in (see Scintilla.cs): the enums and event data the project uses.
using System;

namespace ScintillaNET
{
    public enum Lexer
    {
        Container = 0,
        Null = 1,
        Sql = 7
    }

    /// <summary>
    /// This stub's WrapMode has only None and Word, while ScintillaNET's also offers Char and
    /// Whitespace.
    /// </summary>
    public enum WrapMode
    {
        None = 0,
        Word = 1
    }

    [Flags]
    public enum SearchFlags
    {
        None = 0,
        WholeWord = 2,
        MatchCase = 4,
        Regex = 0x00200000
    }

    [Flags]
    public enum CopyFormat
    {
        Text = 0,
        Rtf = 1,
        Html = 2
    }

    public class InsertCheckEventArgs : EventArgs
    {
        internal InsertCheckEventArgs(int position, string text)
        {
            Position = position;
            Text = text;
        }

        public int Position { get; private set; }

        public string Text { get; set; }
    }
}
