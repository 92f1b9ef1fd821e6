/*
 * Specializes YamlEmitter with its own metadata tokens, a fixed column definition for two data
 * type codes, and primary type mapping through MapCollectionType.
 */
using System.Text;
using App.Connections;
using App.Core;

namespace QueryEditor
{
    internal class CsvEmitter : YamlEmitter
    {
        public CsvEmitter(Database3 database, ExportOptions exportOptions, App.History.CodeGenOptions options)
            : base(database, exportOptions, options)
        {
        }

        protected override void AppendColumnDefinition(StringBuilder builder, WinSQL.Logic.DBColumn column, int index)
        {
            // Data types 9 and 91 get a fixed definition with the column index inserted between
            // two fixed texts; every other type falls through to the base definition.
            if ((column.Datatype == 9) || (column.Datatype == 91))
            {
                builder.Append(Resources2.LazyStringTable.CachedString7729()).Append(Resources2.LazyStringTable.GetString1544()).Append(index).Append(Resources2.LazyStringTable.CachedString7730());
            }
            else
            {
                base.AppendColumnDefinition(builder, column, index);
            }
        }

        protected override void FillMetadata(System.Collections.Generic.IDictionary<string, string> values)
        {
            values.Add(Resources2.LazyStringTable.CachedString7635(), Resources2.LazyStringTable.CachedString7731());
            values.Add(Resources2.LazyStringTable.CachedString7637(), Resources2.LazyStringTable.CachedString7732());
            values.Add(Resources2.LazyStringTable.CachedString7639(), Resources2.LazyStringTable.CachedString7733());
            values.Add(Resources2.LazyStringTable.CachedString7641(), Resources2.LazyStringTable.CachedString7734());
        }

        protected override string MapPrimaryType(int dataType)
        {
            return this.MapCollectionType(dataType);
        }
    }
}
