using System.Collections.Generic;
using App.Connections;
using Controls;
using WinSQL.Logic;

namespace App.DataBagWizard
{
    /// <summary>
    /// What a query editor offers to the grids, diagrams and wizards it opens: its connection, its
    /// tables and the actions on them. QueryEditor.QueryEditorForm implements it.
    /// </summary>
    public interface IConnectionAware
    {
        ConnParamHolder GetConnectionParams();

        TableInfo FindTable(string tableName, string schemaName, bool includeViews);

        TableInfo ImportTableByName(string name, out int result);

        void WaitForTableLoad(TableInfo table);

        List<FkField> GetForeignKeyFields(bool isParent, FilterableDataGrid grid, TableInfo table, int columnIndex);

        void FilterByColumnValue(FilterableDataGrid grid, TableInfo childTable, TableInfo parentTable, string columnName, int rowIndex, string value);

        void ShowObjectProperties(FilterableDataGrid grid);

        void ShowAddTableDialog(TableInfo table);

        void ShowTableData(TableInfo table);

        bool ApplyRelationshipChange(RelationLine relation, TableInfo parentTable, TableInfo childTable);
    }
}
