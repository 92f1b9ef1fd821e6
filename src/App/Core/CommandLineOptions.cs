using System;

namespace App.Core
{
    /// <summary>
    /// The program's command line, read once from Environment.GetCommandLineArgs():
    ///   -d DSN  -u user  -p password  -i input file  -o output file
    ///   -q  quiet: no session restore or save, no close prompt
    ///   -x  unattended: run the input file on the DSN, keep the result in the output file, set
    ///       the exit code and close
    ///   -l  write the log to a file
    /// </summary>
    public partial class CommandLineOptions
    {
        private static CommandLineOptions instance;

        public string Dsn;
        public string Uid;
        public string Pwd;
        public string InputFile;
        public string OutputFile;
        public bool Quiet;
        public bool KeepResult;
        public bool Force;
        public int ExitCode;

        // Read by MainForm.VerifyLicense; no switch sets them.
        public bool Overwrite;
        public bool Batch;
        public bool Debug;
        public bool Recursive;

        /// <summary>
        /// A DSN without an input file: open a connected window.
        /// </summary>
        public bool SkipRun => !string.IsNullOrEmpty(Dsn) && string.IsNullOrEmpty(InputFile);

        /// <summary>
        /// A DSN with an input file: open a connected window with the file loaded.
        /// </summary>
        public bool Verbose => !string.IsNullOrEmpty(Dsn) && !string.IsNullOrEmpty(InputFile);

        public static CommandLineOptions Instance()
        {
            if (instance == null)
            {
                string[] args = Environment.GetCommandLineArgs();
                instance = Parse(args, 1);
            }
            return instance;
        }

        public static CommandLineOptions Parse(string[] args, int start)
        {
            var options = new CommandLineOptions();
            for (int i = start; i < args.Length; i++)
            {
                string arg = args[i];
                if (arg.Length < 2 || (arg[0] != '-' && arg[0] != '/'))
                {
                    // A bare argument is the input file.
                    options.InputFile = arg;
                    continue;
                }
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (char.ToLowerInvariant(arg[1]))
                {
                    case 'd': options.Dsn = value; i++; break;
                    case 'u': options.Uid = value; i++; break;
                    case 'p': options.Pwd = value; i++; break;
                    case 'i': options.InputFile = value; i++; break;
                    case 'o': options.OutputFile = value; i++; break;
                    case 'q': options.Quiet = true; break;
                    case 'x': options.KeepResult = true; break;
                    case 'l': options.Force = true; break;
                }
            }
            return options;
        }
    }
}
