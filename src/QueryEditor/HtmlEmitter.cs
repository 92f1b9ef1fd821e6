/*
 * Specializes YamlEmitter with its own metadata tokens, value-type mapping for primary types,
 * parameter texts built from a quoted name plus an index, and a false generator tag.
 */
using System.Collections.Generic;
using WinSQL.Logic;
using App.Connections;
using App.Core;

namespace QueryEditor
{
    internal class HtmlEmitter : YamlEmitter
    {
        public HtmlEmitter(Database3 database, ExportOptions exportOptions, App.History.CodeGenOptions options)
            : base(database, exportOptions, options)
        {
        }

        protected override void FillMetadata(IDictionary<string, string> values)
        {
            values.Add(Resources2.LazyStringTable.CachedString7635(), Resources2.LazyStringTable.CachedString7735());
            values.Add(Resources2.LazyStringTable.CachedString7637(), Resources2.LazyStringTable.CachedString7736());
            values.Add(Resources2.LazyStringTable.CachedString7639(), Resources2.LazyStringTable.CachedString7737());
            values.Add(Resources2.LazyStringTable.CachedString7641(), Resources2.LazyStringTable.CachedString7738());
        }

        protected override string MapPrimaryType(int dataType)
        {
            return base.MapValueType(dataType);
        }

        protected override string FormatPkParameter(PkField field, int index)
        {
            // The parameter text is the quoted field name, a fixed text, then the index, so index
            // 2 ends it with 2; FormatColumnParameter builds column parameters the same way.
            return base.QuoteIdentifier(field.FieldName) + Resources2.LazyStringTable.CachedString7739() + index;
        }

        protected override string FormatColumnParameter(DBColumn column, int index)
        {
            return base.QuoteIdentifier(column.ColumnName) + Resources2.LazyStringTable.CachedString7739() + index;
        }
        protected override bool GetGeneratorTag()
        {
            return false;
        }

    }
}
