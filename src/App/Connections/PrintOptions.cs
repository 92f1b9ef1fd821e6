/*
 * Bundles values that are passed along together: all tables and a selected subset, a connection
 * and its name, a procedure list, an owner window, an ExportOptions plugin and a catalog source,
 * each null until assigned.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using WinSQL.Logic;
using WinSQL.Config;
using App.Core;
using App.DataBagWizard;
using Resources2;

namespace App.Connections
{
    internal class PrintOptions
    {
        internal List<TableInfo> tables = null;
        internal List<TableInfo> selectedTables = null;
        internal Database3 Connection = null;
        internal string connectionName = null;
        internal List<ProcedureInfo> relationships = null;
        internal IWin32Window Owner = null;
        internal ExportOptions Plugin = null;
        internal IConnectionAware CatalogSource = null;
    }
}
