/*
 * Holds a name and text fixed at construction plus a flag, and orders entries by name alone so
 * lists of them sort alphabetically without regard to case.
 */
using System;

namespace App.Core {
    public class DataSourceEntry : IComparable<DataSourceEntry> {
        private readonly string text;
        private readonly string name;
        private bool flagged;

        public DataSourceEntry(string name, string text) {
            this.name = name;
            this.text = text;
        }

        public DataSourceEntry(string name, string text, bool flagged) {
            this.name = name;
            this.text = text;
            this.flagged = flagged;
        }

        /// <summary>
        /// Compares names only, with invariant-culture, case-insensitive rules, so "Data" and
        /// "data" give 0 whatever their text or flag.
        /// </summary>
        public int CompareTo(DataSourceEntry other) {
            return string.Compare(name, other.name, StringComparison.InvariantCultureIgnoreCase);
        }

        public string Text() {
            return text;
        }

        public string Name() {
            return name;
        }

        public bool IsFlagged() {
            return flagged;
        }
    }
}
