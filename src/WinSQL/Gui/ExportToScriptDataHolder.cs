/*
 * Carries the settings for one table export: source query, target file and table names, mode and
 * output flags. The form fills one per ticked table and passes it to ExportTask.Export.
 */
using System;
using App.DataBagWizard;
using WinSQL.Logic;

namespace WinSQL.Gui
{
    [Serializable]
    public class ExportToScriptDataHolder
    {
        /// <summary>
        /// The form above sets neither this nor TransferAborted.
        /// </summary>
        public int RecordsCompleted = 0;
        public bool TransferAborted = false;
        public ConnParamHolder ConnectionParameters;
        public string InputQuery { get; set; }
        public string TargetTableName { get; set; }
        public string TemplateFileName { get; set; }
        public ExportMode ExportOption { get; set; }
        public bool GenerateCreateTableStmt { get; set; }
        public bool PrintQueryTerminators { get; set; }
        public string TargetFileName { get; set; }
    }
}
