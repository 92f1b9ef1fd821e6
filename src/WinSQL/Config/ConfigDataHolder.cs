/*
 * Holds application settings and editor colours as plain in-memory values with public getters and
 * setters. EditorColorHolder describes the look of one editor element, and ConfigDataHolder keeps
 * those holders in a string-keyed dictionary alongside general, editor, tip, lookup, email and
 * grid settings. Nothing here validates or persists values. The only logic, GetResultSetFont,
 * turns the three result-set font properties into a new Font on each call, and that Font is the
 * caller's to dispose.
 */
using System.Collections.Generic;
using System.Drawing;

namespace WinSQL.Config;

/// <summary>
/// Colours and size are kept as text, so this class does not check their format; each flag adds one
/// font style.
/// </summary>
public class EditorColorHolder
{
    public string ForeColor { get; set; }

    public string BackColor { get; set; }

    public bool Bold { get; set; }

    public bool Italic { get; set; }

    public bool Underline { get; set; }

    public string FontName { get; set; }

    public string Size { get; set; }
}

public class ConfigDataHolder
{
    /// <summary>
    /// Nothing in this class sets or reads this flag.
    /// </summary>
    public bool HasInitilized { get; set; }

    /// <summary>
    /// Starts as an empty dictionary so that lookups and additions work before any colours are
    /// loaded; keys compare case-sensitively by default.
    /// </summary>
    public Dictionary<string, EditorColorHolder> EditorColors { get; set; } = new();

    public int BrowseCount { get; set; }

    public int ResultSetCount { get; set; }

    public string ParamChar { get; set; }

    public int MaxErrorsInExport { get; set; }

    public int ScreenPaintRate { get; set; }

    public bool WriteSqlInResult { get; set; }

    public bool EnableSql92 { get; set; }

    public bool DesiredOdbcVer { get; set; }

    public bool AutoReconnect { get; set; }

    public bool AutoSaveSessions { get; set; }

    public bool ArchSpecificFileExt { get; set; }

    public bool MultiThreadingType { get; set; }

    public bool DisplayExplicitNulls { get; set; }

    public string ResultsetFontName { get; set; }

    /// <summary>
    /// Must be above zero before GetResultSetFont is called, because the Font constructor rejects a
    /// size of 0, which is the int default.
    /// </summary>
    public int ResultsetFontSize { get; set; }

    public bool ResultsetFontBold { get; set; }

    public bool PreferPlugin4Ddl { get; set; }

    public bool RightAlignNums { get; set; }

    public bool ShowWarnings { get; set; }

    public bool ParseComments { get; set; }

    public bool SelectRowInGrid { get; set; }

    public string QueryTerminator { get; set; }

    public bool TermOnNewLine { get; set; }

    public bool TermIsCaseSensitive { get; set; }

    public bool TermLastCharOnLine { get; set; }

    public bool UseFormattedErrors { get; set; }

    public bool CreateIndexInDdl { get; set; }

    public bool ReconnectOnQueryCancel { get; set; }

    public bool AutoCatalogChecking { get; set; }

    /// <summary>
    /// Like the other counts and limits in this class, this value is only stored; no range is
    /// enforced here, so zero or negative values pass through.
    /// </summary>
    public int MaxFieldLengthInText { get; set; }

    // Editor Options
    public bool EditorOptionAutoIndentMode { get; set; }
    /// <summary>
    /// Each editor option is an independent flag, and the class applies no rules that combine them.
    /// </summary>
    public bool EditorOptionInsertMode { get; set; }
    public bool EditorOptionUseTabCharacter { get; set; }
    public bool EditorOptionSmartTab { get; set; }
    public bool EditorOptionOptimalFill { get; set; }
    public bool EditorOptionBackspaceUnindents { get; set; }
    public bool EditorOptionShowGutter { get; set; }
    public bool EditorOptionHighlightMatchingBrackets { get; set; }
    public bool EditorOptionCursorThroughTabs { get; set; }
    public bool EditorOptionGroupUndo { get; set; }
    public bool EditorOptionCursorBeyondEof { get; set; }
    public bool EditorOptionCursorBeyondEol { get; set; }
    public bool EditorOptionKeepTrailingBlanks { get; set; }
    public bool EditorOptionPersistentBlocks { get; set; }
    public bool EditorOptionLineNumberinGutter { get; set; }
    public bool EditorOptionOverwriteBlocks { get; set; }
    public bool EditorOptionEnableSelection { get; set; }
    public bool EditorOptionEnableDragging { get; set; }
    public bool EditorOptionEnableSearchHighlight { get; set; }
    public bool EditorOptionDoubleClickLine { get; set; }
    public bool EditorOptionForceCutandCopyEnabled { get; set; }
    public bool WordWrap { get; set; }
    public int BlockIndent { get; set; }
    public int EditorOptionTabStops { get; set; }

    public bool AutoTips { get; set; }
    public int AutoTipDelay { get; set; }
    public bool AssignAliasesInTip { get; set; }
    public bool ForceQuotedObjectsInIntelliTips { get; set; }
    public bool IgnoreSysTables { get; set; }
    public int DataLookupEnabled { get; set; }
    public int MaxRecordsForDataLookup { get; set; }
    public int MaxCharSizeForDataLookup { get; set; }
    public int MaxRecordCountForDataLookup { get; set; }
    public bool MdiInterface { get; set; }

    // Email Options
    public string SmtpHost { get; set; }

    public string SmtpUserId { get; set; }

    public string SmtpPassword { get; set; }

    public int SmtpPort { get; set; }

    public int SmtpSecurity { get; set; }

    public string SmtpSenderName { get; set; }

    public string SmtpSenderEmail { get; set; }

    public string SmtpRecipient { get; set; }

    public bool FetchBlobsWhileBrowsing { get; set; }

    public bool TreatUniqueIndexAsPk { get; set; }

    public bool QuickMathEnabled { get; set; }

    public bool LogQueriesAndResults { get; set; }

    public bool DrillDownEnabled { get; set; }

    public int MaxCellSizeForGrid { get; set; }

    public int MaxBufferSizeForLongData { get; set; }

    public int HistoricCount { get; set; }

    public bool UseVirtualGrid { get; set; }

    /// <summary>
    ///     Gets the font used to display text in result set grid.
    /// </summary>
    /// <returns>Font</returns>
    public Font GetResultSetFont() => new(ResultsetFontName, ResultsetFontSize, ResultsetFontBold ? FontStyle.Bold : FontStyle.Regular);
}
