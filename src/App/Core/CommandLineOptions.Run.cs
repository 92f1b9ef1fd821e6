using App.Connections;
using WinSQL.Logic;

namespace App.Core
{
    public partial class CommandLineOptions
    {
        /// <summary>
        /// The unattended run (-x): connects to the DSN, runs the input file's statements and
        /// writes their output to the output file; ExitCode is 0 when every statement ran, 1 when
        /// the file cannot be read, 2 when the connection fails, 3 when a statement failed (the
        /// run stops there). Without -x, or without a DSN and an input file, nothing is run.
        /// </summary>
        public void Execute()
        {
            if (!KeepResult || string.IsNullOrEmpty(Dsn) || string.IsNullOrEmpty(InputFile))
            {
                return;
            }
            string script;
            if (!FileHelper.TryReadAllText(InputFile, out script))
            {
                Logger.ShowMessage(null, string.Format(WinSQL.Properties.Strings.UnableToLoadFile, InputFile));
                ExitCode = 1;
                return;
            }
            var connection = new ConnParamHolder { Dsn = Dsn, Uid = Uid, Pwd = Pwd, OutputFile = OutputFile };
            Database3 database = AppContext.CreateDatabase(AppContext.GetModeForDsn(Dsn));
            ColumnStatusBase status = database.Connect(connection);
            if (status == null || !status.IsAcceptable(false))
            {
                Logger.ShowMessage(null, status?.GetDisplayName());
                ExitCode = 2;
                return;
            }
            int count;
            string results;
            int succeeded = database.ExecuteScriptBlocks(script, out count, out results, true);
            ExitCode = succeeded == count ? 0 : 3;
            database.Disconnect();
        }
    }
}
