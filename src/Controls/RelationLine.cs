using System;
using App.Connections;
using Resources2;
using WinSQL.Logic;

namespace Controls
{
    /// <summary>
    /// Equatable row for a join expression inside a model's join file. It represents a single join term between a
    /// column of one table and a column of another.
    /// </summary>
    public class RelationLine
    {
        public readonly string OtherColumn;

        public readonly string OtherTable;

        public readonly string ThisColumn;

        public readonly string ThisTable;

        /// <summary>
        /// False when the row has no '=' or the right side has its separator at position 0; such
        /// rows are ignored by every caller.
        /// </summary>
        public readonly bool IsValid;

        /// <summary>
        /// Reads a row of a model's join file.
        /// </summary>
        /// <param name="d_Row"></param>
        public RelationLine(string d_Row)
        {
            this.IsValid = false;

            var l_Index = d_Row.IndexOf('=');
            if (l_Index == -1)
            {
                return;
            }

            var l_Left = d_Row.Substring(0, l_Index).Trim();
            // Only the first '=' splits the row, so any later '=' ends up in the right side.
            var l_Right = d_Row.Substring(l_Index + 1).Trim();

            // Left
            var l_TCscdIndex = l_Left.IndexOf(LazyStringTable.anL(), System.StringComparison.Ordinal);
            // A separator at the start of the left side means no table is named, and the table is
            // taken as the LazyStringTable.E() value.
            if (l_TCscdIndex == 0)
            {
                this.ThisTable = LazyStringTable.E();
                // The offset of 2 assumes the separator is two characters long; the same offset is
                // used on the right side.
                this.ThisColumn = l_Left.Substring(2);
            }
            else
            {
                // When the separator is missing, l_TCscdIndex is -1 and Substring(0, -1) throws,
                // so the caller gets an exception instead of an invalid row.
                this.ThisTable = l_Left.Substring(0, l_TCscdIndex);
                this.ThisColumn = l_Left.Substring(l_TCscdIndex + 2);
            }

            // Right
            l_TCscdIndex = l_Right.IndexOf(LazyStringTable.anL(), System.StringComparison.Ordinal);
            if (l_TCscdIndex == 0)
                return;

            this.OtherTable = l_Right.Substring(0, l_TCscdIndex);
            this.OtherColumn = l_Right.Substring(l_TCscdIndex + 2);

            this.IsValid = true;
        }

        /// <summary>
        /// The objects make a symmetric join.
        /// </summary>
        /// <param name="d_Co"></param>
        /// <param name="d_CoField"></param>
        /// <param name="d_CoChild"></param>
        /// <param name="d_CoChildField"></param>
        public RelationLine(TableInfo d_Co, DBColumn d_CoField, TableInfo d_CoChild, DBColumn d_CoChildField)
        {
            ThisTable = d_Co.QuoteQualifiedName(LazyStringTable.E());
            ThisColumn = d_CoField.ColumnName;

            OtherTable = d_CoChild.QuoteQualifiedName(LazyStringTable.E());
            OtherColumn = d_CoChildField.ColumnName;
        }

        public RelationLine(string d_CoSchema, string d_CoField, string d_CoChildSchema, string d_CoChildField)
        {
            ThisTable = d_CoSchema;
            ThisColumn = d_CoField;

            OtherTable = d_CoChildSchema;
            OtherColumn = d_CoChildField;
        }

        protected bool HasSameFields(RelationLine d_Dn)
        {
            if (!string.Equals(ThisTable, d_Dn.ThisTable))
                return false;

            if (!string.Equals(ThisColumn, d_Dn.ThisColumn))
                return false;

            if (!string.Equals(OtherTable, d_Dn.OtherTable))
                return false;

            return string.Equals(OtherColumn, d_Dn.OtherColumn);
        }

        public override bool Equals(object d_Obj)
        {
            // Rows are equal only when both are of exactly the same type and all four fields match
            // with an ordinal, case-sensitive comparison.
            if (ReferenceEquals(null, d_Obj))
                return false;
            if (ReferenceEquals(this, d_Obj))
                return true;
            return d_Obj.GetType() == GetType() && HasSameFields((RelationLine)d_Obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // 397 is an odd multiplier that spreads the four fields apart; null fields count
                // as 0, matching how string.Equals treats null.
                var hashCode = (ThisTable != null ? ThisTable.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ThisColumn != null ? ThisColumn.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (OtherTable != null ? OtherTable.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (OtherColumn != null ? OtherColumn.GetHashCode() : 0);
                return hashCode;
            }
        }

        public override string ToString()
        {
            // The output has to be readable by the string constructor: table, separator, column,
            // LazyStringTable.Rb(), table, separator, column.
            return ThisTable + LazyStringTable.anL() + ThisColumn + LazyStringTable.Rb() + OtherTable + LazyStringTable.anL() + OtherColumn;
        }
    }
}
