/*
 * Maps a short type code to ODBC native enum values, and bits of the inherited State can override
 * the code.
 */
namespace App.Search
{
    public class CharKindResolver : TypedColumn
    {
        /// <summary>
        /// The type code is ignored here; only State bit 2 chooses between the two results.
        /// </summary>
        public global::App.Dialogs.OdbcNative.SqlType ResolveTokenKind(short typeCode)
        {
            if ((State & 2) == 2)
            {
                return global::App.Dialogs.OdbcNative.SqlType.ValueMinus2;
            }

            return global::App.Dialogs.OdbcNative.SqlType.ValueMinus8;
        }

        /// <summary>
        /// Checks run in this order: State bit 2, then bit 1, then delimiter codes, then an exact
        /// match among CType members, so State 3 yields ValueMinus4. Code 0 never matches and gets
        /// ValueMinus9, as does any code that matches no member.
        /// </summary>
        public global::App.Dialogs.OdbcNative.CType ResolveKind(short typeCode)
        {
            if ((State & 2) == 2)
            {
                return global::App.Dialogs.OdbcNative.CType.ValueMinus4;
            }

            if ((State & 1) == 1)
            {
                return global::App.Dialogs.OdbcNative.CType.ValueMinus1;
            }

            if (IsDelimiterCode(typeCode))
            {
                return global::App.Dialogs.OdbcNative.CType.Value11;
            }

            foreach (var arr in System.Enum.GetValues(typeof(global::App.Dialogs.OdbcNative.CType)))
            {
                if ((int) arr == typeCode && typeCode != 0)
                {
                    return (global::App.Dialogs.OdbcNative.CType) arr;
                }
            }

            return global::App.Dialogs.OdbcNative.CType.ValueMinus9;
        }

        /// <summary>
        /// True for the six codes 9, 10, 11, 91, 92 and 93; false for all others.
        /// </summary>
        public bool IsDelimiterCode(short typeCode)
        {
            switch (typeCode)
            {
                case 9:
                case 10:
                case 11:
                case 91:
                case 92:
                case 93:
                    return true;
            }

            return false;
        }
    }
}
