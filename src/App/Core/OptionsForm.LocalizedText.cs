/*
 * Fills in the visible captions of the options dialog from string resources, and releases the
 * form's component container when the form is disposed. ApplyLocalizedText sets each tab page,
 * group box, label, check box and button caption from a static property of
 * WinSQL.Properties.Strings. It mostly works through the general, SQL editor, editor options,
 * IntelliTips and advanced pages in turn, and sets the window title last. Dispose follows the
 * Windows Forms dispose pattern: it frees the components container first, then hands off to the
 * Form base class.
 */
using System.Drawing;
using System.Windows.Forms;
using ScintillaNET;

namespace App.Core
{
	public partial class OptionsForm : Form
	{
		/// <summary>
		/// Only the Text properties are written here. No settings are read, and no checked states
		/// or numeric values change, so calling it again just re-reads the same resource properties
		/// and reassigns them. Every control field it touches must already hold an instance. A null
		/// field throws NullReferenceException, and every caption after it is then left unset.
		/// </summary>
		private void ApplyLocalizedText()
		{
			// Setting a TabPage's Text changes the caption on its tab header. On a GroupBox, as on
			// the next line, the Text is the caption drawn into the box's border.
			generalTab.Text = WinSQL.Properties.Strings.ConfigTabGeneral;
			fontGroup.Text = WinSQL.Properties.Strings.ParameterSet;
			lazyFetchCheck.Text = WinSQL.Properties.Strings.LazyFetchCatalog;
			duplicateNameCheck.Text = WinSQL.Properties.Strings.TerminatorMustBeTheLastCharacterOnLine;
			browseFontButton.Text = WinSQL.Properties.Strings.StringValue;
			fontLabel.Text = WinSQL.Properties.Strings.Font;
			nameLabel.Text = WinSQL.Properties.Strings.ConfigQueryTerminator;
			generalCheck1.Text = WinSQL.Properties.Strings.ReconnectOnQueryCancel;
			generalCheck2.Text = WinSQL.Properties.Strings.IncludeCreateIndexStatementsInDdl;
			generalCheck3.Text = WinSQL.Properties.Strings.TerminatorStringIsCaseSensitive;
			generalCheck4.Text = WinSQL.Properties.Strings.ShowWarningMessages;
			generalCheck5.Text = WinSQL.Properties.Strings.ParseCommentsLocally;
			generalCheck6.Text = WinSQL.Properties.Strings.SelectACompleteRowInGrid;
			generalCheck7.Text = WinSQL.Properties.Strings.TerminatorsMustBeOnANewLine;
			generalCheck8.Text = WinSQL.Properties.Strings.RightAlignNumericValues;
			resultsetFontsLabel.Text = WinSQL.Properties.Strings.ResultsetFonts;
			parameterSet2Group.Text = WinSQL.Properties.Strings.ParameterSet2;
			maxObjectsLabel.Text = WinSQL.Properties.Strings.MaxObjectsInCatalog;
			dataCheck4.Text = WinSQL.Properties.Strings.DisplayFormattedErrors;
			dataCheck3.Text = WinSQL.Properties.Strings.PreferPluginForDdl;
			archSpecificExtensionsCheck.Text = WinSQL.Properties.Strings.UseArchitectureSpecificFileExtensions;
			autoSaveSessionsCheck.Text = WinSQL.Properties.Strings.AutoSaveSessions;
			multiThreadedCheck.Text = WinSQL.Properties.Strings.UseMultiThreadedArchitecture;
			reestablishConnectionCheck.Text = WinSQL.Properties.Strings.ReestablishConnectionIfBroken;
			sizeCheck3.Text = WinSQL.Properties.Strings.WriteSqlStringWithResultSet;
			sizeCheck4.Text = WinSQL.Properties.Strings.EnableSqlSyntaxInQueryWizard;
			returnRecordsLabel.Text = WinSQL.Properties.Strings.OfRecordsToReturnFromQuery;
			parameterStringLabel.Text = WinSQL.Properties.Strings.ParameterString;
			maxExportErrorsLabel.Text = WinSQL.Properties.Strings.MaximumErrorsAllowedInExport;
			refreshRateLabel.Text = WinSQL.Properties.Strings.ScreenRefreshRate;
			browseRecordsLabel.Text = WinSQL.Properties.Strings.OfRecordsForBrowsing;
			// Each assignment is independent of the others, so the order has no effect on the
			// result. A new control's caption can go anywhere in the method, but keeping it beside
			// the lines for its own page keeps the list easy to search.
			editorTab.Text = WinSQL.Properties.Strings.SqlEditor;
			editorGroup.Text = WinSQL.Properties.Strings.SampleCode;
			elementsGroup.Text = WinSQL.Properties.Strings.Elements;
			styleOptionsGroup.Text = WinSQL.Properties.Strings.TextAttributes;
			underlineCheck.Text = WinSQL.Properties.Strings.Underline;
			italicCheck.Text = WinSQL.Properties.Strings.Italic;
			boldCheck.Text = WinSQL.Properties.Strings.Bold;
			backgroundColorLabel.Text = WinSQL.Properties.Strings.BackgroundColor;
			fontSizeComboLabel.Text = WinSQL.Properties.Strings.ForegroundColor;
			fontFamilyLabel.Text = WinSQL.Properties.Strings.Size;
			colorLabel.Text = WinSQL.Properties.Strings.FontName;
			editorOptionsTab.Text = WinSQL.Properties.Strings.EditorOptions;
			tabStopsLabel.Text = WinSQL.Properties.Strings.TabStops;
			blockIndentLabel.Text = WinSQL.Properties.Strings.BlockIndent;
			// This group box uses the same EditorOptions resource as the editor options tab
			// caption, so editing that one resource changes both captions together.
			editorOptionsGroup.Text = WinSQL.Properties.Strings.EditorOptions;
			odbcComplianceCheck.Text = WinSQL.Properties.Strings.UseOdbcCompliance;
			autoCatalogSwitchCheck.Text = WinSQL.Properties.Strings.EnableAutoCatlogSwitching;
			displayNullsCheck.Text = WinSQL.Properties.Strings.DisplayNullsExplicitly;
			treeCheck1.Text = WinSQL.Properties.Strings.WordWrap;
			cutCopyEnablesCheck.Text = WinSQL.Properties.Strings.ForceCutAndCopyEnables;
			doubleClickLineCheck.Text = WinSQL.Properties.Strings.DoubleClickLine;
			searchHighlightCheck.Text = WinSQL.Properties.Strings.EnableSearchHighlight;
			draggingCheck.Text = WinSQL.Properties.Strings.EnableDragging;
			selectionCheck.Text = WinSQL.Properties.Strings.EnableSelection;
			overwriteBlocksCheck.Text = WinSQL.Properties.Strings.OverwriteBlocks;
			lineNumbersGutterCheck.Text = WinSQL.Properties.Strings.LineNumnberInGutter;
			persistentBlocksCheck.Text = WinSQL.Properties.Strings.PersistentBlocks;
			keepTrailingBlanksCheck.Text = WinSQL.Properties.Strings.KeepTrailingBlanks;
			cursorBeyondEolCheck.Text = WinSQL.Properties.Strings.CursorBeyondEol;
			cursorBeyondEofCheck.Text = WinSQL.Properties.Strings.CursorBeyondEof;
			groupUndoCheck.Text = WinSQL.Properties.Strings.GroupUndo;
			cursorThroughTabsCheck.Text = WinSQL.Properties.Strings.CursorThroughTabs;
			matchingBracketsCheck.Text = WinSQL.Properties.Strings.HighlightMatchingBrackets;
			showGutterCheck.Text = WinSQL.Properties.Strings.ShowGuitter;
			backspaceUnindentsCheck.Text = WinSQL.Properties.Strings.BackspaceUnindents;
			optimalFillCheck.Text = WinSQL.Properties.Strings.OptimalFill;
			smartTabCheck.Text = WinSQL.Properties.Strings.SmartTab;
			treeCheck20.Text = WinSQL.Properties.Strings.UseTabCharacter;
			insertModeCheck.Text = WinSQL.Properties.Strings.InsertMode;
			autoIndentCheck.Text = WinSQL.Properties.Strings.AutoIndentMode;
			// From here the captions belong to the IntelliTips page: the data lookup group and its
			// labels, then the IntelliTips group and its check boxes.
			dataTab.Text = WinSQL.Properties.Strings.IntelliTips;
			dataGroup.Text = WinSQL.Properties.Strings.DataLookup;
			dataLabel1.Text = WinSQL.Properties.Strings.MaxLengthForCharacterFields;
			dataLabel2.Text = WinSQL.Properties.Strings.MaxRecordCountForATable;
			dataLabel3.Text = WinSQL.Properties.Strings.NumberOfRecordsToDisplay;
			dataMessageLabel.Text = WinSQL.Properties.Strings.Tips;
			// This label reads the same Tips property as the message label above it, so both
			// always show the same text.
			dataLabel4.Text = WinSQL.Properties.Strings.Tips;
			dataLabel5.Text = WinSQL.Properties.Strings.EnableDisableDataLookup;
			intelliTipsGroup.Text = WinSQL.Properties.Strings.IntelliTips;
			delayTimeLabel.Text = WinSQL.Properties.Strings.DisplayDelayTimeInMilliseconds;
			ignoreSystemTablesCheck.Text = WinSQL.Properties.Strings.IgnoreSystemTables;
			lookupCheck2.Text = WinSQL.Properties.Strings.ForceQuotedIdentifiers;
			assignAliasesCheck.Text = WinSQL.Properties.Strings.AssignAliasesInFromClause;
			autoIntelliTipsCheck.Text = WinSQL.Properties.Strings.EnableAutoIntelliTips;
			// The advanced page follows, including its additional options check boxes and the
			// email server group with its SMTP fields.
			advancedOptionsTab.Text = WinSQL.Properties.Strings.AdvancedOptions;
			additionalOptionsGroup.Text = WinSQL.Properties.Strings.AdditionalOptions;
			ignoreBinaryCheck.Text = WinSQL.Properties.Strings.IgnoreBinaryWhenExporting;
			keepAliveCheck.Text = WinSQL.Properties.Strings.KeepAliveQuery;
			disableNewsCheck.Text = WinSQL.Properties.Strings.DisableNews;
			autoWrapCheck.Text = WinSQL.Properties.Strings.AutoWrapLongLines;
			historyRecordCountLabel.Text = WinSQL.Properties.Strings.RecordCountInHistoryTab;
			bufferSizeLabel.Text = WinSQL.Properties.Strings.BufferSizeForLongData;
			gridCellSizeLabel.Text = WinSQL.Properties.Strings.MaxSizeForGridCell;
			drillDownCheck.Text = WinSQL.Properties.Strings.EnableDrillDownResults;
			logQueriesCheck.Text = WinSQL.Properties.Strings.LogQueriesAndResult;
			quickMathCheck.Text = WinSQL.Properties.Strings.EnableQuickMath;
			registrationCheck4.Text = WinSQL.Properties.Strings.ConsiderUniqueIndexWhileBrowsing;
			fetchBlobsCheck.Text = WinSQL.Properties.Strings.FetchBlobsWhileBrowsing;
			emailServerGroup.Text = WinSQL.Properties.Strings.EmailServer;
			helpButton.Text = WinSQL.Properties.Strings.TestEmail;
			requestTypeLabel.Text = WinSQL.Properties.Strings.Security;
			emailRecipientsLabel.Text = WinSQL.Properties.Strings.EmailRecipients;
			requestEmailLabel.Text = WinSQL.Properties.Strings.SenderEmail;
			requestPhoneLabel.Text = WinSQL.Properties.Strings.SenderName;
			requestNumberLabel.Text = WinSQL.Properties.Strings.SmtpPort;
			requestCompanyLabel.Text = WinSQL.Properties.Strings.SmtpPassword;
			requestCityLabel.Text = WinSQL.Properties.Strings.SmtpUser;
			requestCountryLabel.Text = WinSQL.Properties.Strings.SmtpServerHost;
			// The two dialog buttons are captioned here, after all the tab pages. The AI logging
			// check box and the form title come after them.
			cancelButton.Text = WinSQL.Properties.Strings.ButtonCancel;
			acceptButton.Text = WinSQL.Properties.Strings.Ok;
			aiLoggingCheck.Text = WinSQL.Properties.Strings.LogAiRequestResponse;
			// this.Text is the form's own title bar caption, and it is assigned after every child
			// control.
			this.Text = WinSQL.Properties.Strings.Configform;
		}

		/// <summary>
		/// disposing is true when the call comes through the public Dispose method and false when
		/// it comes from the component finalizer. Other managed objects may be touched only in the
		/// true case, which is why the container is released only then.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components can be null, and in that case the check skips the container instead of
			// throwing NullReferenceException.
			if (disposing && components != null)
			{
				// Disposing the container disposes each component it holds, so those components
				// don't need separate cleanup here.
				components.Dispose();
			}
			// base.Dispose runs on both paths, whether or not there was a container, so the Form
			// still releases its own resources. It comes after the container is disposed, so the
			// container is freed before the base class tears the form down.
			base.Dispose(disposing);
		}
	}
}
