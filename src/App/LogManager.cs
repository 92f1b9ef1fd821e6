/*
 * Keeps one open appending writer per log key in a hashtable, so repeated writes to the same log
 * reuse one file handle. WriteEntry resolves a key and a full path, opens the file on first use
 * and caches the writer, while FlushWriter, FlushAll, CloseWriter and CloseAll act on the cached
 * writers. OpenInViewer hands a log's path to Process.Start. Lines are buffered by StreamWriter,
 * so a flush or close is needed before text is on disk, and the lazily created single instance
 * fixes basePath and defaultExtension in its constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using App.Dialogs;
using Localization;

namespace App
{
    internal class LogManager
    {
        private static LogManager instance;
        /// <summary>
        /// Keys are bare file names (bLog mode) or the key as passed; values are LogFileWriter
        /// instances.
        /// </summary>
        private readonly Hashtable writers = new Hashtable();
        /// <summary>
        /// Directory used for keys that are not rooted paths.
        /// </summary>
        internal string basePath;

        internal string defaultExtension;

        private LogManager()
        {
            basePath = Serializer.g();
            defaultExtension = StringTable.GetString431();
        }

        internal void CloseAll()
        {
            // Closes every cached writer and empties the table, so the next write to any key
            // reopens its file in append mode.
            ICollection keys = writers.Values;
            foreach (LogFileWriter wfh in keys)
            {
                if (wfh == null)
                    continue;
                wfh.Close();
            }
            writers.Clear();
        }

        internal void CloseWriter(String key)
        {
            var wfh = writers[key] as LogFileWriter;
            if (wfh != null)
                wfh.Close();
            // Removal runs even when the key had no writer; Hashtable.Remove ignores missing keys.
            writers.Remove(key);
        }

        internal void FlushAll()
        {
            ICollection keys = writers.Values;
            foreach (LogFileWriter wfh in keys)
            {
                if (wfh == null)
                    continue;
                wfh.Flush();
            }
        }

        /// <summary>
        /// stripExtension must match the bLog flag used when the writer was created, or the lookup
        /// finds no writer and the call does nothing.
        /// </summary>
        internal void FlushWriter(String key, bool stripExtension)
        {
            string filename;
            if (stripExtension)
                filename = Path.GetFileNameWithoutExtension(key);
            else
                filename = key;
            if (filename == null)
                return;
            var wfh = writers[filename] as LogFileWriter;
            if (wfh != null)
                wfh.Flush();
        }

        internal static LogManager GetInstance()
        {
            return instance ?? (instance = new LogManager());
        }

        internal void OpenInViewer(String key)
        {
            // A cached writer's recorded path wins; otherwise both the .txt and .log candidates
            // are tried and each one that exists is opened.
            var wfh = writers[key] as LogFileWriter;
            if (wfh != null)
            {
                String c2 = wfh.FilePath;
                if (File.Exists(c2))
                {
                    try
                    {
                        Process.Start(c2);
                    }
                    catch (Exception ex)
                    {
                        Helpers.ShowError(ex.Message);
                    }
                }
            }
            else
            {
                // A rooted key is used as its own directory; any other key is placed under
                // basePath.
                String path = Path.IsPathRooted(key) ? key : basePath;
                String path2 = Path.Combine(path, key + ".txt");
                if (File.Exists(path2))
                {
                    try
                    {
                        Process.Start(path2);
                    }
                    catch (Exception ex)
                    {
                        Helpers.ShowError(ex.Message);
                    }
                }
                path2 = Path.Combine(path, (key + ".log"));
                if (File.Exists(path2))
                {
                    try
                    {
                        Process.Start(path2);
                    }
                    catch (Exception ex)
                    {
                        Helpers.ShowError(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// bImport prefixes the line with the current date and time and " . ".
        /// </summary>
        internal void WriteEntry(string fileNameOrFilename, string outputString, string fileExt, bool bLog, bool bImport = false)
        {
            if (bImport == true)
            {
                outputString = Helpers.CurrentDateTime() + " . " + outputString;
            }

            try
            {
                string filename;
                // With bLog the argument is a full file path and the key is its bare name, e.g.
                // "C:\logs\job.sql" keys as "job"; without it the key is used as given and the
                // path is built from it.
                if (bLog)
                    filename = Path.GetFileNameWithoutExtension(fileNameOrFilename);
                else
                    filename = fileNameOrFilename;
                if (filename != null)
                {
                    var wfh = writers[filename] as LogFileWriter;
                    if (wfh == null)
                    {
                        string w2fdirectory;
                        string fullwfilename;
                        if (bLog)
                        {
                            w2fdirectory = Path.GetDirectoryName(fileNameOrFilename);
                            fullwfilename = fileNameOrFilename;
                        }
                        else
                        {
                            w2fdirectory = Path.IsPathRooted(filename) ? filename : basePath;
                            // For key "jobs", extension ".txt" and basePath "C:\logs" this gives
                            // "C:\logs\jobs.txt".
                            fullwfilename = Path.Combine(w2fdirectory, (filename + fileExt));
                        }
                        // Path.GetDirectoryName returns null for a root path, so Serializer.g's
                        // result is used in that case.
                        if (w2fdirectory == null) w2fdirectory = Serializer.g();
                        if (!Directory.Exists(w2fdirectory)) Directory.CreateDirectory(w2fdirectory);
                        // FileShare.ReadWrite lets other readers and writers open the log while
                        // this handle stays open.
                        var wfs = File.Open(fullwfilename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                        wfh = new LogFileWriter(wfs, fullwfilename);
                        // If opening fails the catch below drops the line and nothing is cached,
                        // so the next call tries to open the file again.
                        writers.Add(filename, wfh);
                    }
                    wfh.WriteLine(outputString);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The default extension and key-as-given mode are always used here; the bLog argument is
        /// passed through as the timestamp flag, not as the path mode.
        /// </summary>
        internal void WriteMessage(String fileNameOrFilename, String outputString, bool bLog = false)
        {
            this.WriteEntry(fileNameOrFilename, outputString, this.defaultExtension, false, bLog);
        }
    }
}
