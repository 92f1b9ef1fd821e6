using System.Collections.Generic;
using System.Windows.Forms;
using WinSQL.Logic;
using WinSQL.Config;
using App.Core;
using App.DataBagWizard;
using Resources2;

namespace App.Connections
{
    /// <summary>
    /// Plain holder for diagram printing inputs. Every field starts null and is filled by the
    /// caller.
    /// </summary>
    internal class PrintOptions
    {
        internal List<TableInfo> tables = null;
        internal List<TableInfo> selectedTables = null;
        internal Database3 database = null;
        internal string connectionName = null;
        internal List<ProcedureInfo> relationships = null;
        internal IWin32Window owner = null;
        internal ExportOptions settings = null;
        internal IConnectionAware options = null;
    }
}
