/*
 * Keeps one open FileLogWriter per key in a single shared instance, so repeated writes to the same
 * log go through one stream instead of reopening the file. Write derives the key, opens a writer
 * on first use and stores it in the table. FlushWriter, FlushAll, CloseWriter and CloseAll act
 * only on writers already in the table, and OpenFile launches a file with its associated program.
 * Keys are file names without extension, so two full paths with the same base name share one
 * writer.
 */
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System;
using App.Core;
using Resources2;
namespace Data.Generation
{
    class LogFileManager
    {
        /// <summary>
        /// Maps each key to its FileLogWriter. The Hashtable indexer returns null for a missing
        /// key, and the lookups below rely on that instead of an exception.
        /// </summary>
        readonly Hashtable writers=new Hashtable();
        static LogFileManager instance;
        internal string logDirectory;
        internal string defaultExtension;
        private LogFileManager()
        {
            // Directory used for keys that are not rooted; the same source is Write's fallback
            // when no directory can be derived.
            this.logDirectory=FileHelper.h();
            this.defaultExtension=LazyStringTable.sC();
        }

        /// <summary>
        /// After this, a later Write reopens each file in append mode.
        /// </summary>
        internal void CloseAll()
        {
            ICollection ic=this.writers.Values;
            foreach(FileLogWriter sw in ic)
            {
                if(sw==null)
                {
                    continue;
                }
                sw.Close();
            }
            this.writers.Clear();
        }
        /// <summary>
        /// 關閉指定之檔案串流物件
        /// </summary>
        /// <param name="filekey">FileStream物件對應之key</param>
        internal void CloseWriter(string filekey,bool deletefile=false)
        {
            // The key is used exactly as given, with no extension stripping, unlike FlushWriter
            // and Write.
            FileLogWriter sw= writers[filekey] as FileLogWriter;
            if(sw!=null)
            {
                sw.Close();
                if(deletefile)
                {
                    File.Delete(sw.Path);
                }
            }
            // Remove runs even when no writer was found, and Hashtable.Remove ignores a missing
            // key. The file is deleted only when a writer was open, since its path comes from that
            // writer.
            writers.Remove(filekey);
        }

        /// <summary>
        /// 對於集合內各StreamWriter物件執行Flush動作
        /// </summary>
        internal void FlushAll()
        {
            ICollection ic=this.writers.Values;
            foreach(FileLogWriter sw in ic)
            {
                if(sw==null)
                {
                    continue;
                }
                sw.Flush();
            }
        }
        internal void FlushWriter(string filekey, bool withextension)
        {
            // Derives the same key Write uses, so "C:\logs\run.txt" with withextension true
            // flushes the writer stored under "run".
            string containerkey = withextension ? Path.GetFileNameWithoutExtension(filekey) : filekey;
            if (containerkey == null)
            {
                return;
            }
            FileLogWriter sw = writers[containerkey] as FileLogWriter;
            if (sw != null)
            {
                sw.Flush();
            }
        }

        /// <summary>
        /// Creates the single instance on first call.
        /// </summary>
        internal static LogFileManager GetInstance()
        {
            return instance ?? (instance = new LogFileManager());
        }

        internal void OpenFile(string filekey)
        {
            FileLogWriter sw = writers[filekey] as FileLogWriter;
            if (sw != null)
            {
                string fpath = sw.Path;
                if (File.Exists(fpath))
                {
                    try
                    {
                        // Launch failures are logged and not rethrown.
                        Process.Start(fpath);
                    }
                    catch(Exception ex)
                    {
                        Logger.a(ex.Message);
                    }
                }
            }
            else
            {
                // A rooted key becomes the directory. Path.Combine returns its second argument
                // when that argument is rooted, so the result is just the key plus the extension.
                string dir = Path.IsPathRooted(filekey)? filekey: this.logDirectory;
                string fpath = Path.Combine(dir, filekey + LazyStringTable.sC());
                if (File.Exists(fpath))
                {
                    try
                    {
                        Process.Start(fpath);
                    }
                    catch (Exception ex)
                    {
                        Logger.a(ex.Message);
                    }
                }
                // Both extensions are tried independently, so when both files exist, both are
                // launched.
                fpath = Path.Combine(dir, filekey + LazyStringTable.sc());
                if (File.Exists(fpath))
                {
                    try
                    {
                        Process.Start(fpath);
                    }
                    catch (Exception ex)
                    {
                        Logger.a(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 寫入指定檔案一列
        /// </summary>
        /// <param name="filekey">此參數定義者為寫入之檔名【不含副檔名】或者絕對路徑之檔名【含副檔名】</param>
        /// <param name="msg">欲寫入訊息</param>
        /// <param name="exportype">輸出檔案格式:.txt|.log</param>
        /// <param name="withextension">filekey參數是否含副檔名:True表示含副檔名</param>
        /// <param name="writechinesedatetime">是否寫入前綴之中文日期</param>
        /// <param name="appendtoexisting">是否附加至既有檔案；為False時於開啟前先刪除舊檔</param>
        internal void Write(string filekey,string msg,string exportype, bool withextension, bool writechinesedatetime = false, bool appendtoexisting = true)
        {
            if (writechinesedatetime)
            {
                // The prefix is added before any failure can occur, so it is written whether the
                // writer is new or reused.
                msg = Logger.a() + LazyStringTable.oN() + msg;
            }
            try
            {
                string containerkey = withextension ? Path.GetFileNameWithoutExtension(filekey) : filekey;
                // A null filekey gives a null key; returning avoids the Hashtable indexer throwing
                // on a null key.
                if (containerkey == null)
                {
                    return;
                }
                FileLogWriter sw = writers[containerkey] as FileLogWriter;
                if (sw == null)
                {
                    string fdirectory;
                    string fullfilename;
                    // With an extension, filekey is taken as the full path. Without one, the
                    // export type is appended, e.g. key "daily" and ".log" gives
                    // logDirectory\daily.log.
                    if (withextension)
                    {
                        fdirectory = Path.GetDirectoryName(filekey);
                        fullfilename = filekey;
                    }
                    else
                    {
                        fdirectory = Path.IsPathRooted(containerkey)? containerkey : this.logDirectory;
                        fullfilename = Path.Combine(fdirectory, containerkey+ exportype);
                    }
                    // GetDirectoryName returns null for a root or null path, which falls back to
                    // the default directory.
                    if (fdirectory == null)
                    {
                        fdirectory = FileHelper.h();
                    }
                    if (!Directory.Exists(fdirectory))
                    {
                        Directory.CreateDirectory(fdirectory);
                    }
                    // The old file is removed only when a new writer is opened. Once a key has a
                    // writer, appendtoexisting false has no effect until that writer is closed.
                    if (!appendtoexisting)
                    {
                        try
                        {
                            if (File.Exists(fullfilename))
                            {
                                File.Delete(fullfilename);
                            }
                        }
                        catch(Exception ex)
                        {
                            Logger.A( Logger.LogLevel.Error2, LazyStringTable.sD() + fullfilename + LazyStringTable.sd() + ex.Message);
                        }
                        
                    }             
                    // FileMode.Append creates a missing file and writes at its end.
                    // FileShare.ReadWrite lets other code read or write the file while this stream
                    // stays open.
                    FileStream stream= File.Open(fullfilename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    sw =new FileLogWriter(stream,fullfilename);
                    this.writers.Add(containerkey, sw);
                }
                // AutoFlush is not set, so the line stays in the buffer until FlushWriter,
                // FlushAll or a close.
                sw.WriteLine(msg);
            }
            catch(Exception ex)
            {
                // Any failure is printed to the console and swallowed, so callers get no error
                // signal.
                Console.WriteLine(ex.Message);
        }
        }

        internal void WriteToDefault(string filekey, string msg, bool writechinesedatetime = false)
        {
            // Treats filekey as having no extension, uses defaultExtension and always appends.
            this.Write(filekey, msg, this.defaultExtension, false, writechinesedatetime, true);
        }
    }
}
