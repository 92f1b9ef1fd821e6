/*
 * Collects file extension constants and decides whether a path ends, ignoring case, with one of
 * the three suffixes supplied by LazyStringTable.
 */
using System;
using Resources2;

namespace Data.Generation
{
    /// <summary>
    /// Holds only constants and one static check. There is no instance state.
    /// </summary>
    internal class FileExtensions
    {
        public const string CceExtension = ".cce";
        public const string CgcExtension = ".cgc";
        public const string DbagExtension = ".dbag";
        public const string ExeExtension = ".exe";
        public const string IistExtension = ".iist";
        public const string WetExtension = ".wet";
        public const string SqlExtension = ".sql";
        public const string Sql32Extension = ".sql32";
        public const string Sql64Extension = ".sql64";
        public const string TextExtension = ".txt";
        public const string WcmExtension = ".wcm";
        public const string LreExtension = ".lre";
        public const string LpkExtension = ".lpk";
        public const string HistoryExtension = ".history";
        public const string InfoExtension = ".info";
        public const string TdtxExtension = ".tdtx";
        public const string WxfExtension = ".wxf";
        public const string WinSqlScriptExtension = ".winsqlscript";
        public const string DdtExtension = ".ddt";
        public const string WdtExtension = ".wdt";
        public const string WerxExtension = ".werx";
        public const string HetExtension = ".het";
        public const string WteExtension = ".wte";
        public const string ObakExtension = ".obak";
        public const string WwbExtension = ".wwb";
        public const string QsetExtension = ".qset";
        public const string GdataExtension = ".gdata";
        public const string GindexExtension = ".gindex";
        public const string GmetaExtension = ".gmeta";
        public const string CmetaExtension = ".cmeta";
        public const string DbconnExtension = ".dbconn";
        public const string WsgExtension = ".wsg";
        public const string NsqlExtension = ".nsql";
        public const string TchExtension = ".tch";

        /// <summary>
        /// A path is supported when it ends with any of the three configured suffixes, compared
        /// ordinally and ignoring case. A null path throws a NullReferenceException, and an empty
        /// path matches only if a suffix is empty.
        /// </summary>
        public static bool IsSupportedFile(string path)
        {
            return path.EndsWith(LazyStringTable.SupportedSuffixA(), StringComparison.OrdinalIgnoreCase) || path.EndsWith(LazyStringTable.SupportedSuffixB(), StringComparison.OrdinalIgnoreCase) || path.EndsWith(LazyStringTable.SupportedSuffixC(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
