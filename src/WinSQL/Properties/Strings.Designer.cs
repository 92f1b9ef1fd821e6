namespace WinSQL.Properties {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WinSQL.Properties.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static string Abort {
            get {
                return ResourceManager.GetString("Abort", resourceCulture);
            }
        }
        
        internal static string AbortOperationIfAnErrorOccurs {
            get {
                return ResourceManager.GetString("AbortOperationIfAnErrorOccurs", resourceCulture);
            }
        }
        
        internal static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }
        
        internal static string AboutTitle {
            get {
                return ResourceManager.GetString("AboutTitle", resourceCulture);
            }
        }
        
        internal static string AboutTooltipClose {
            get {
                return ResourceManager.GetString("AboutTooltipClose", resourceCulture);
            }
        }
        
        internal static string AboutTooltipCopy {
            get {
                return ResourceManager.GetString("AboutTooltipCopy", resourceCulture);
            }
        }
        
        internal static string AddDiagram {
            get {
                return ResourceManager.GetString("AddDiagram", resourceCulture);
            }
        }
        
        internal static string AddFiles {
            get {
                return ResourceManager.GetString("AddFiles", resourceCulture);
            }
        }
        
        internal static string AdditionalOptions {
            get {
                return ResourceManager.GetString("AdditionalOptions", resourceCulture);
            }
        }
        
        internal static string AdditionalTasks {
            get {
                return ResourceManager.GetString("AdditionalTasks", resourceCulture);
            }
        }
        
        internal static string AddSchedule {
            get {
                return ResourceManager.GetString("AddSchedule", resourceCulture);
            }
        }
        
        internal static string AddTable {
            get {
                return ResourceManager.GetString("AddTable", resourceCulture);
            }
        }
        
        internal static string AddTask {
            get {
                return ResourceManager.GetString("AddTask", resourceCulture);
            }
        }
        
        internal static string AdministrativeTask {
            get {
                return ResourceManager.GetString("AdministrativeTask", resourceCulture);
            }
        }
        
        internal static string AdvancedOptions {
            get {
                return ResourceManager.GetString("AdvancedOptions", resourceCulture);
            }
        }
        
        internal static string Aggregation {
            get {
                return ResourceManager.GetString("Aggregation", resourceCulture);
            }
        }
        
        internal static string AiChat {
            get {
                return ResourceManager.GetString("AiChat", resourceCulture);
            }
        }
        
        internal static string AiConfiguration {
            get {
                return ResourceManager.GetString("AiConfiguration", resourceCulture);
            }
        }
        
        internal static string AiFunctionalityIsNotConfiguredPleaseConfigureAnAiP {
            get {
                return ResourceManager.GetString("AiFunctionalityIsNotConfiguredPleaseConfigureAnAiP", resourceCulture);
            }
        }
        
        internal static string AiProviderIsNotInitializedCannotContinue {
            get {
                return ResourceManager.GetString("AiProviderIsNotInitializedCannotContinue", resourceCulture);
            }
        }
        
        internal static string AllColumns {
            get {
                return ResourceManager.GetString("AllColumns", resourceCulture);
            }
        }
        
        internal static string AllUsers {
            get {
                return ResourceManager.GetString("AllUsers", resourceCulture);
            }
        }
        
        internal static string AlthoughTheCreateTableStatementRanSuccessfullyTheN {
            get {
                return ResourceManager.GetString("AlthoughTheCreateTableStatementRanSuccessfullyTheN", resourceCulture);
            }
        }
        
        internal static string And {
            get {
                return ResourceManager.GetString("And", resourceCulture);
            }
        }
        
        internal static string ANewerVersionIsAvailable {
            get {
                return ResourceManager.GetString("ANewerVersionIsAvailable", resourceCulture);
            }
        }
        
        internal static string ANewerVersionOfWinsqlIsAvailableWouldYouLikeToLear {
            get {
                return ResourceManager.GetString("ANewerVersionOfWinsqlIsAvailableWouldYouLikeToLear", resourceCulture);
            }
        }
        
        internal static string APluginIsNotAvailableToRunThisFeatureYouCanOnlyRun {
            get {
                return ResourceManager.GetString("APluginIsNotAvailableToRunThisFeatureYouCanOnlyRun", resourceCulture);
            }
        }
        
        internal static string Apply {
            get {
                return ResourceManager.GetString("Apply", resourceCulture);
            }
        }
        
        internal static string ApplyCodeTemplate {
            get {
                return ResourceManager.GetString("ApplyCodeTemplate", resourceCulture);
            }
        }
        
        internal static string ApplyFilter {
            get {
                return ResourceManager.GetString("ApplyFilter", resourceCulture);
            }
        }
        
        internal static string Ascending {
            get {
                return ResourceManager.GetString("Ascending", resourceCulture);
            }
        }
        
        internal static string AskToCommit {
            get {
                return ResourceManager.GetString("AskToCommit", resourceCulture);
            }
        }
        
        internal static string AssignAliasesInFromClause {
            get {
                return ResourceManager.GetString("AssignAliasesInFromClause", resourceCulture);
            }
        }
        
        internal static string AssignAliasesInFromClause2 {
            get {
                return ResourceManager.GetString("AssignAliasesInFromClause2", resourceCulture);
            }
        }
        
        internal static string AssociatedWith {
            get {
                return ResourceManager.GetString("AssociatedWith", resourceCulture);
            }
        }
        
        internal static string AttachOutputFileInEmail {
            get {
                return ResourceManager.GetString("AttachOutputFileInEmail", resourceCulture);
            }
        }
        
        internal static string AutoCheckForNewVersion {
            get {
                return ResourceManager.GetString("AutoCheckForNewVersion", resourceCulture);
            }
        }
        
        internal static string AutoCloseThisWindowUponCompletion {
            get {
                return ResourceManager.GetString("AutoCloseThisWindowUponCompletion", resourceCulture);
            }
        }
        
        internal static string AutoCommitTransactions {
            get {
                return ResourceManager.GetString("AutoCommitTransactions", resourceCulture);
            }
        }
        
        internal static string AutoIncrement {
            get {
                return ResourceManager.GetString("AutoIncrement", resourceCulture);
            }
        }
        
        internal static string AutoIndentMode {
            get {
                return ResourceManager.GetString("AutoIndentMode", resourceCulture);
            }
        }
        
        internal static string AutoSaveSessions {
            get {
                return ResourceManager.GetString("AutoSaveSessions", resourceCulture);
            }
        }
        
        internal static string AutoWrapLongLines {
            get {
                return ResourceManager.GetString("AutoWrapLongLines", resourceCulture);
            }
        }
        
        internal static string AvailableQueryPages {
            get {
                return ResourceManager.GetString("AvailableQueryPages", resourceCulture);
            }
        }
        
        internal static string AvailableTablesAndViews {
            get {
                return ResourceManager.GetString("AvailableTablesAndViews", resourceCulture);
            }
        }
        
        internal static string AvailableUsers {
            get {
                return ResourceManager.GetString("AvailableUsers", resourceCulture);
            }
        }
        
        internal static string Back {
            get {
                return ResourceManager.GetString("Back", resourceCulture);
            }
        }
        
        internal static string BackgroundColor {
            get {
                return ResourceManager.GetString("BackgroundColor", resourceCulture);
            }
        }
        
        internal static string BackspaceUnindents {
            get {
                return ResourceManager.GetString("BackspaceUnindents", resourceCulture);
            }
        }
        
        internal static string Backup {
            get {
                return ResourceManager.GetString("Backup", resourceCulture);
            }
        }
        
        internal static string Backup2 {
            get {
                return ResourceManager.GetString("Backup2", resourceCulture);
            }
        }
        
        internal static string BackupCreatedOn {
            get {
                return ResourceManager.GetString("BackupCreatedOn", resourceCulture);
            }
        }
        
        internal static string BackupEveryObjectInTheDatabase {
            get {
                return ResourceManager.GetString("BackupEveryObjectInTheDatabase", resourceCulture);
            }
        }
        
        internal static string BackupFileName {
            get {
                return ResourceManager.GetString("BackupFileName", resourceCulture);
            }
        }
        
        internal static string BackupStoredProcedures {
            get {
                return ResourceManager.GetString("BackupStoredProcedures", resourceCulture);
            }
        }
        
        internal static string BackupTables {
            get {
                return ResourceManager.GetString("BackupTables", resourceCulture);
            }
        }
        
        internal static string BackupTriggers {
            get {
                return ResourceManager.GetString("BackupTriggers", resourceCulture);
            }
        }
        
        internal static string BackupViews {
            get {
                return ResourceManager.GetString("BackupViews", resourceCulture);
            }
        }
        
        internal static string BeginningOfTheMonth {
            get {
                return ResourceManager.GetString("BeginningOfTheMonth", resourceCulture);
            }
        }
        
        internal static string BeginningOfTheYear {
            get {
                return ResourceManager.GetString("BeginningOfTheYear", resourceCulture);
            }
        }
        
        internal static string BestFit {
            get {
                return ResourceManager.GetString("BestFit", resourceCulture);
            }
        }
        
        internal static string BetaVersionHasExpired {
            get {
                return ResourceManager.GetString("BetaVersionHasExpired", resourceCulture);
            }
        }
        
        internal static string BlockIndent {
            get {
                return ResourceManager.GetString("BlockIndent", resourceCulture);
            }
        }
        
        internal static string Bold {
            get {
                return ResourceManager.GetString("Bold", resourceCulture);
            }
        }
        
        internal static string Bom {
            get {
                return ResourceManager.GetString("Bom", resourceCulture);
            }
        }
        
        internal static string Boy {
            get {
                return ResourceManager.GetString("Boy", resourceCulture);
            }
        }
        
        internal static string Browse {
            get {
                return ResourceManager.GetString("Browse", resourceCulture);
            }
        }
        
        internal static string Browsedatafilter {
            get {
                return ResourceManager.GetString("Browsedatafilter", resourceCulture);
            }
        }
        
        internal static string BufferSizeForLongData {
            get {
                return ResourceManager.GetString("BufferSizeForLongData", resourceCulture);
            }
        }
        
        internal static string Button {
            get {
                return ResourceManager.GetString("Button", resourceCulture);
            }
        }
        
        internal static string ButtonAdd {
            get {
                return ResourceManager.GetString("ButtonAdd", resourceCulture);
            }
        }
        
        internal static string ButtonApply {
            get {
                return ResourceManager.GetString("ButtonApply", resourceCulture);
            }
        }
        
        internal static string ButtonBack {
            get {
                return ResourceManager.GetString("ButtonBack", resourceCulture);
            }
        }
        
        internal static string ButtonBrowse {
            get {
                return ResourceManager.GetString("ButtonBrowse", resourceCulture);
            }
        }
        
        internal static string ButtonCancel {
            get {
                return ResourceManager.GetString("ButtonCancel", resourceCulture);
            }
        }
        
        internal static string ButtonClearAll {
            get {
                return ResourceManager.GetString("ButtonClearAll", resourceCulture);
            }
        }
        
        internal static string ButtonClose {
            get {
                return ResourceManager.GetString("ButtonClose", resourceCulture);
            }
        }
        
        internal static string ButtonConnect {
            get {
                return ResourceManager.GetString("ButtonConnect", resourceCulture);
            }
        }
        
        internal static string ButtonCopy {
            get {
                return ResourceManager.GetString("ButtonCopy", resourceCulture);
            }
        }
        
        internal static string ButtonDelete {
            get {
                return ResourceManager.GetString("ButtonDelete", resourceCulture);
            }
        }
        
        internal static string ButtonDisconnect {
            get {
                return ResourceManager.GetString("ButtonDisconnect", resourceCulture);
            }
        }
        
        internal static string ButtonEdit {
            get {
                return ResourceManager.GetString("ButtonEdit", resourceCulture);
            }
        }
        
        internal static string ButtonExecute {
            get {
                return ResourceManager.GetString("ButtonExecute", resourceCulture);
            }
        }
        
        internal static string ButtonFinish {
            get {
                return ResourceManager.GetString("ButtonFinish", resourceCulture);
            }
        }
        
        internal static string ButtonNew {
            get {
                return ResourceManager.GetString("ButtonNew", resourceCulture);
            }
        }
        
        internal static string ButtonNext {
            get {
                return ResourceManager.GetString("ButtonNext", resourceCulture);
            }
        }
        
        internal static string ButtonOK {
            get {
                return ResourceManager.GetString("ButtonOK", resourceCulture);
            }
        }
        
        internal static string ButtonPaste {
            get {
                return ResourceManager.GetString("ButtonPaste", resourceCulture);
            }
        }
        
        internal static string ButtonRefresh {
            get {
                return ResourceManager.GetString("ButtonRefresh", resourceCulture);
            }
        }
        
        internal static string ButtonRemove {
            get {
                return ResourceManager.GetString("ButtonRemove", resourceCulture);
            }
        }
        
        internal static string ButtonReset {
            get {
                return ResourceManager.GetString("ButtonReset", resourceCulture);
            }
        }
        
        internal static string ButtonSave {
            get {
                return ResourceManager.GetString("ButtonSave", resourceCulture);
            }
        }
        
        internal static string ButtonSelectAll {
            get {
                return ResourceManager.GetString("ButtonSelectAll", resourceCulture);
            }
        }
        
        internal static string ButtonTest {
            get {
                return ResourceManager.GetString("ButtonTest", resourceCulture);
            }
        }
        
        internal static string CacheCatalog {
            get {
                return ResourceManager.GetString("CacheCatalog", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string CannotLaunchDataIsEmpty {
            get {
                return ResourceManager.GetString("CannotLaunchDataIsEmpty", resourceCulture);
            }
        }
        
        internal static string CannotSaveAnEmptyScriptForNamedQuery {
            get {
                return ResourceManager.GetString("CannotSaveAnEmptyScriptForNamedQuery", resourceCulture);
            }
        }
        
        internal static string CaseSensitive {
            get {
                return ResourceManager.GetString("CaseSensitive", resourceCulture);
            }
        }
        
        internal static string CaseSensitiveComparisions {
            get {
                return ResourceManager.GetString("CaseSensitiveComparisions", resourceCulture);
            }
        }
        
        internal static string CaseSensitivity {
            get {
                return ResourceManager.GetString("CaseSensitivity", resourceCulture);
            }
        }
        
        internal static string Catalog {
            get {
                return ResourceManager.GetString("Catalog", resourceCulture);
            }
        }
        
        internal static string CatalogDetails {
            get {
                return ResourceManager.GetString("CatalogDetails", resourceCulture);
            }
        }
        
        internal static string CatalogFetchedSuccessfully {
            get {
                return ResourceManager.GetString("CatalogFetchedSuccessfully", resourceCulture);
            }
        }
        
        internal static string CharactersSuchAsACommaOrTabSeparateEachField {
            get {
                return ResourceManager.GetString("CharactersSuchAsACommaOrTabSeparateEachField", resourceCulture);
            }
        }
        
        internal static string Checkbox {
            get {
                return ResourceManager.GetString("Checkbox", resourceCulture);
            }
        }
        
        internal static string Checkbox2 {
            get {
                return ResourceManager.GetString("Checkbox2", resourceCulture);
            }
        }
        
        internal static string Checkbox3 {
            get {
                return ResourceManager.GetString("Checkbox3", resourceCulture);
            }
        }
        
        internal static string Checkedlistform {
            get {
                return ResourceManager.GetString("Checkedlistform", resourceCulture);
            }
        }
        
        internal static string CheckForNewVersion {
            get {
                return ResourceManager.GetString("CheckForNewVersion", resourceCulture);
            }
        }
        
        internal static string CheckForNewVersion2 {
            get {
                return ResourceManager.GetString("CheckForNewVersion2", resourceCulture);
            }
        }
        
        internal static string CheckingForUpdatePleaseWait {
            get {
                return ResourceManager.GetString("CheckingForUpdatePleaseWait", resourceCulture);
            }
        }
        
        internal static string ClearFilter {
            get {
                return ResourceManager.GetString("ClearFilter", resourceCulture);
            }
        }
        
        internal static string ClickExportToBeingTheProcess {
            get {
                return ResourceManager.GetString("ClickExportToBeingTheProcess", resourceCulture);
            }
        }
        
        internal static string ClickTheBrowseButtonToSelectATargetFolder {
            get {
                return ResourceManager.GetString("ClickTheBrowseButtonToSelectATargetFolder", resourceCulture);
            }
        }
        
        internal static string ClickToFinishButtonToGenerateScript {
            get {
                return ResourceManager.GetString("ClickToFinishButtonToGenerateScript", resourceCulture);
            }
        }
        
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        internal static string CloseUponCompletion {
            get {
                return ResourceManager.GetString("CloseUponCompletion", resourceCulture);
            }
        }
        
        internal static string CloseWindowAfterExcutingQuery {
            get {
                return ResourceManager.GetString("CloseWindowAfterExcutingQuery", resourceCulture);
            }
        }
        
        internal static string CloseWindowAfterSuccessfulExecution {
            get {
                return ResourceManager.GetString("CloseWindowAfterSuccessfulExecution", resourceCulture);
            }
        }
        
        internal static string CloseWindowsAfterCompletion {
            get {
                return ResourceManager.GetString("CloseWindowsAfterCompletion", resourceCulture);
            }
        }
        
        internal static string CodeGenerationWizard {
            get {
                return ResourceManager.GetString("CodeGenerationWizard", resourceCulture);
            }
        }
        
        internal static string CodeTemplate {
            get {
                return ResourceManager.GetString("CodeTemplate", resourceCulture);
            }
        }
        
        internal static string CodeTemplateEditor {
            get {
                return ResourceManager.GetString("CodeTemplateEditor", resourceCulture);
            }
        }
        
        internal static string CodeTemplates {
            get {
                return ResourceManager.GetString("CodeTemplates", resourceCulture);
            }
        }
        
        internal static string CollectionClassNameSuffix {
            get {
                return ResourceManager.GetString("CollectionClassNameSuffix", resourceCulture);
            }
        }
        
        internal static string ColumnNamesAppearInRow {
            get {
                return ResourceManager.GetString("ColumnNamesAppearInRow", resourceCulture);
            }
        }
        
        internal static string ColumnsToSearchIn {
            get {
                return ResourceManager.GetString("ColumnsToSearchIn", resourceCulture);
            }
        }
        
        internal static string Comma {
            get {
                return ResourceManager.GetString("Comma", resourceCulture);
            }
        }
        
        internal static string CommentBlock {
            get {
                return ResourceManager.GetString("CommentBlock", resourceCulture);
            }
        }
        
        internal static string CommentOutTheRowWithANewLineCharacter {
            get {
                return ResourceManager.GetString("CommentOutTheRowWithANewLineCharacter", resourceCulture);
            }
        }
        
        internal static string CommitTransaction {
            get {
                return ResourceManager.GetString("CommitTransaction", resourceCulture);
            }
        }
        
        internal static string CompanyName {
            get {
                return ResourceManager.GetString("CompanyName", resourceCulture);
            }
        }
        
        internal static string CompareDdlScript {
            get {
                return ResourceManager.GetString("CompareDdlScript", resourceCulture);
            }
        }
        
        internal static string CompareOwnerSchema {
            get {
                return ResourceManager.GetString("CompareOwnerSchema", resourceCulture);
            }
        }
        
        internal static string CompareWithRespectToBothDatabases {
            get {
                return ResourceManager.GetString("CompareWithRespectToBothDatabases", resourceCulture);
            }
        }
        
        internal static string ComparingDataIn {
            get {
                return ResourceManager.GetString("ComparingDataIn", resourceCulture);
            }
        }
        
        internal static string ComparingSchemaFor {
            get {
                return ResourceManager.GetString("ComparingSchemaFor", resourceCulture);
            }
        }
        
        internal static string ComparingScriptFor {
            get {
                return ResourceManager.GetString("ComparingScriptFor", resourceCulture);
            }
        }
        
        internal static string ComparingWith {
            get {
                return ResourceManager.GetString("ComparingWith", resourceCulture);
            }
        }
        
        internal static string ConfigEnableAutoCatalog {
            get {
                return ResourceManager.GetString("ConfigEnableAutoCatalog", resourceCulture);
            }
        }
        
        internal static string Configform {
            get {
                return ResourceManager.GetString("Configform", resourceCulture);
            }
        }
        
        internal static string ConfigQueryTerminator {
            get {
                return ResourceManager.GetString("ConfigQueryTerminator", resourceCulture);
            }
        }
        
        internal static string ConfigShowWarningMessages {
            get {
                return ResourceManager.GetString("ConfigShowWarningMessages", resourceCulture);
            }
        }
        
        internal static string ConfigTabConnection {
            get {
                return ResourceManager.GetString("ConfigTabConnection", resourceCulture);
            }
        }
        
        internal static string ConfigTabEditor {
            get {
                return ResourceManager.GetString("ConfigTabEditor", resourceCulture);
            }
        }
        
        internal static string ConfigTabExport {
            get {
                return ResourceManager.GetString("ConfigTabExport", resourceCulture);
            }
        }
        
        internal static string ConfigTabGeneral {
            get {
                return ResourceManager.GetString("ConfigTabGeneral", resourceCulture);
            }
        }
        
        internal static string Configuration {
            get {
                return ResourceManager.GetString("Configuration", resourceCulture);
            }
        }
        
        internal static string Configure {
            get {
                return ResourceManager.GetString("Configure", resourceCulture);
            }
        }
        
        internal static string ConfigureAi {
            get {
                return ResourceManager.GetString("ConfigureAi", resourceCulture);
            }
        }
        
        internal static string ConfigureAiChat {
            get {
                return ResourceManager.GetString("ConfigureAiChat", resourceCulture);
            }
        }
        
        internal static string ConnectionDatabase {
            get {
                return ResourceManager.GetString("ConnectionDatabase", resourceCulture);
            }
        }
        
        internal static string ConnectionDataSourceName {
            get {
                return ResourceManager.GetString("ConnectionDataSourceName", resourceCulture);
            }
        }
        
        internal static string ConnectionDsn {
            get {
                return ResourceManager.GetString("ConnectionDsn", resourceCulture);
            }
        }
        
        internal static string ConnectionOptions {
            get {
                return ResourceManager.GetString("ConnectionOptions", resourceCulture);
            }
        }
        
        internal static string ConnectionPassword {
            get {
                return ResourceManager.GetString("ConnectionPassword", resourceCulture);
            }
        }
        
        internal static string ConnectionString {
            get {
                return ResourceManager.GetString("ConnectionString", resourceCulture);
            }
        }
        
        internal static string ConnectionStringForDatabaseCannotBeBlank {
            get {
                return ResourceManager.GetString("ConnectionStringForDatabaseCannotBeBlank", resourceCulture);
            }
        }
        
        internal static string ConnectionTestFailed {
            get {
                return ResourceManager.GetString("ConnectionTestFailed", resourceCulture);
            }
        }
        
        internal static string ConnectionTestSuccess {
            get {
                return ResourceManager.GetString("ConnectionTestSuccess", resourceCulture);
            }
        }
        
        internal static string ConnectionTimeout {
            get {
                return ResourceManager.GetString("ConnectionTimeout", resourceCulture);
            }
        }
        
        internal static string ConnectionTitle {
            get {
                return ResourceManager.GetString("ConnectionTitle", resourceCulture);
            }
        }
        
        internal static string ConnectionUsername {
            get {
                return ResourceManager.GetString("ConnectionUsername", resourceCulture);
            }
        }
        
        internal static string ConnectToFirstDb {
            get {
                return ResourceManager.GetString("ConnectToFirstDb", resourceCulture);
            }
        }
        
        internal static string ConnectToSecondDb {
            get {
                return ResourceManager.GetString("ConnectToSecondDb", resourceCulture);
            }
        }
        
        internal static string ConsiderUniqueIndexWhileBrowsing {
            get {
                return ResourceManager.GetString("ConsiderUniqueIndexWhileBrowsing", resourceCulture);
            }
        }
        
        internal static string ConsiderUniqueIndexWhileBrowsing2 {
            get {
                return ResourceManager.GetString("ConsiderUniqueIndexWhileBrowsing2", resourceCulture);
            }
        }
        
        internal static string ContactSupportViaEmail {
            get {
                return ResourceManager.GetString("ContactSupportViaEmail", resourceCulture);
            }
        }
        
        internal static string Contains {
            get {
                return ResourceManager.GetString("Contains", resourceCulture);
            }
        }
        
        internal static string ConvertToCode {
            get {
                return ResourceManager.GetString("ConvertToCode", resourceCulture);
            }
        }
        
        internal static string Copy {
            get {
                return ResourceManager.GetString("Copy", resourceCulture);
            }
        }
        
        internal static string CopyAll {
            get {
                return ResourceManager.GetString("CopyAll", resourceCulture);
            }
        }
        
        internal static string CopyAsHtml {
            get {
                return ResourceManager.GetString("CopyAsHtml", resourceCulture);
            }
        }
        
        internal static string CopyAsRichText {
            get {
                return ResourceManager.GetString("CopyAsRichText", resourceCulture);
            }
        }
        
        internal static string CopyCSV {
            get {
                return ResourceManager.GetString("CopyCSV", resourceCulture);
            }
        }
        
        internal static string CopyEntireColumn {
            get {
                return ResourceManager.GetString("CopyEntireColumn", resourceCulture);
            }
        }
        
        internal static string CopyEntireGrid {
            get {
                return ResourceManager.GetString("CopyEntireGrid", resourceCulture);
            }
        }
        
        internal static string CopyEntireRow {
            get {
                return ResourceManager.GetString("CopyEntireRow", resourceCulture);
            }
        }
        
        internal static string CopyError {
            get {
                return ResourceManager.GetString("CopyError", resourceCulture);
            }
        }
        
        internal static string CopyingDataToClipboard {
            get {
                return ResourceManager.GetString("CopyingDataToClipboard", resourceCulture);
            }
        }
        
        internal static string CopyScript {
            get {
                return ResourceManager.GetString("CopyScript", resourceCulture);
            }
        }
        
        internal static string CopyToClipboard {
            get {
                return ResourceManager.GetString("CopyToClipboard", resourceCulture);
            }
        }
        
        internal static string CopyToHtml {
            get {
                return ResourceManager.GetString("CopyToHtml", resourceCulture);
            }
        }
        
        internal static string CreateDatabag {
            get {
                return ResourceManager.GetString("CreateDatabag", resourceCulture);
            }
        }
        
        internal static string CreateDatabags {
            get {
                return ResourceManager.GetString("CreateDatabags", resourceCulture);
            }
        }
        
        internal static string CreateEditorAndRemoveCodeTemplates {
            get {
                return ResourceManager.GetString("CreateEditorAndRemoveCodeTemplates", resourceCulture);
            }
        }
        
        internal static string CreateNewTable {
            get {
                return ResourceManager.GetString("CreateNewTable", resourceCulture);
            }
        }
        
        internal static string CreateNewTemplate {
            get {
                return ResourceManager.GetString("CreateNewTemplate", resourceCulture);
            }
        }
        
        internal static string CreateTable {
            get {
                return ResourceManager.GetString("CreateTable", resourceCulture);
            }
        }
        
        internal static string CreateTableForRemoteComment {
            get {
                return ResourceManager.GetString("CreateTableForRemoteComment", resourceCulture);
            }
        }
        
        internal static string CreateView {
            get {
                return ResourceManager.GetString("CreateView", resourceCulture);
            }
        }
        
        internal static string CreationDate {
            get {
                return ResourceManager.GetString("CreationDate", resourceCulture);
            }
        }
        
        internal static string Criteria {
            get {
                return ResourceManager.GetString("Criteria", resourceCulture);
            }
        }
        
        internal static string CSharp {
            get {
                return ResourceManager.GetString("CSharp", resourceCulture);
            }
        }
        
        internal static string CssStyles {
            get {
                return ResourceManager.GetString("CssStyles", resourceCulture);
            }
        }
        
        internal static string CssStyleSheet {
            get {
                return ResourceManager.GetString("CssStyleSheet", resourceCulture);
            }
        }
        
        internal static string CsvCommaSeparatedValues {
            get {
                return ResourceManager.GetString("CsvCommaSeparatedValues", resourceCulture);
            }
        }
        
        internal static string CurrentFileStatus {
            get {
                return ResourceManager.GetString("CurrentFileStatus", resourceCulture);
            }
        }
        
        internal static string CurrentTime {
            get {
                return ResourceManager.GetString("CurrentTime", resourceCulture);
            }
        }
        
        internal static string CursorBeyondEof {
            get {
                return ResourceManager.GetString("CursorBeyondEof", resourceCulture);
            }
        }
        
        internal static string CursorBeyondEol {
            get {
                return ResourceManager.GetString("CursorBeyondEol", resourceCulture);
            }
        }
        
        internal static string CursorThroughTabs {
            get {
                return ResourceManager.GetString("CursorThroughTabs", resourceCulture);
            }
        }
        
        internal static string Custom {
            get {
                return ResourceManager.GetString("Custom", resourceCulture);
            }
        }
        
        internal static string CustomFileExtensionExamplesSqlRptMovEtc {
            get {
                return ResourceManager.GetString("CustomFileExtensionExamplesSqlRptMovEtc", resourceCulture);
            }
        }
        
        internal static string CustomizeShortcuts {
            get {
                return ResourceManager.GetString("CustomizeShortcuts", resourceCulture);
            }
        }
        
        internal static string CustomizeShortcuts2 {
            get {
                return ResourceManager.GetString("CustomizeShortcuts2", resourceCulture);
            }
        }
        
        internal static string Customqueryform {
            get {
                return ResourceManager.GetString("Customqueryform", resourceCulture);
            }
        }
        
        internal static string CuT {
            get {
                return ResourceManager.GetString("CuT", resourceCulture);
            }
        }
        
        internal static string DaoFileNamePrefix {
            get {
                return ResourceManager.GetString("DaoFileNamePrefix", resourceCulture);
            }
        }
        
        internal static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        internal static string DataAccessObjects {
            get {
                return ResourceManager.GetString("DataAccessObjects", resourceCulture);
            }
        }
        
        internal static string Databagcreatorform {
            get {
                return ResourceManager.GetString("Databagcreatorform", resourceCulture);
            }
        }
        
        internal static string Databagcreatorformmultiple {
            get {
                return ResourceManager.GetString("Databagcreatorformmultiple", resourceCulture);
            }
        }
        
        internal static string DatabagExportOptions {
            get {
                return ResourceManager.GetString("DatabagExportOptions", resourceCulture);
            }
        }
        
        internal static string DatabagFileName {
            get {
                return ResourceManager.GetString("DatabagFileName", resourceCulture);
            }
        }
        
        internal static string DatabagImportWizard {
            get {
                return ResourceManager.GetString("DatabagImportWizard", resourceCulture);
            }
        }
        
        internal static string DatabagInformation {
            get {
                return ResourceManager.GetString("DatabagInformation", resourceCulture);
            }
        }
        
        internal static string DatabagLocation {
            get {
                return ResourceManager.GetString("DatabagLocation", resourceCulture);
            }
        }
        
        internal static string DatabagsViewer {
            get {
                return ResourceManager.GetString("DatabagsViewer", resourceCulture);
            }
        }
        
        internal static string DatabagViewer {
            get {
                return ResourceManager.GetString("DatabagViewer", resourceCulture);
            }
        }
        
        internal static string Databagviewerform {
            get {
                return ResourceManager.GetString("Databagviewerform", resourceCulture);
            }
        }
        
        internal static string DatabagWizard {
            get {
                return ResourceManager.GetString("DatabagWizard", resourceCulture);
            }
        }
        
        internal static string DatabagWizardMultipleTables {
            get {
                return ResourceManager.GetString("DatabagWizardMultipleTables", resourceCulture);
            }
        }
        
        internal static string Database {
            get {
                return ResourceManager.GetString("Database", resourceCulture);
            }
        }
        
        internal static string Database2 {
            get {
                return ResourceManager.GetString("Database2", resourceCulture);
            }
        }
        
        internal static string DatabaseCatalogFetchedIn {
            get {
                return ResourceManager.GetString("DatabaseCatalogFetchedIn", resourceCulture);
            }
        }
        
        internal static string DatabaseConnection {
            get {
                return ResourceManager.GetString("DatabaseConnection", resourceCulture);
            }
        }
        
        internal static string DatabaseDiff {
            get {
                return ResourceManager.GetString("DatabaseDiff", resourceCulture);
            }
        }
        
        internal static string DatabaseName {
            get {
                return ResourceManager.GetString("DatabaseName", resourceCulture);
            }
        }
        
        internal static string DataBaseSearch {
            get {
                return ResourceManager.GetString("DataBaseSearch", resourceCulture);
            }
        }
        
        internal static string DatabaseSearchWizard {
            get {
                return ResourceManager.GetString("DatabaseSearchWizard", resourceCulture);
            }
        }
        
        internal static string DatabaseSpecificExtensions {
            get {
                return ResourceManager.GetString("DatabaseSpecificExtensions", resourceCulture);
            }
        }
        
        internal static string DatabaseTypeWinsqlPlugin {
            get {
                return ResourceManager.GetString("DatabaseTypeWinsqlPlugin", resourceCulture);
            }
        }
        
        internal static string DataDiff {
            get {
                return ResourceManager.GetString("DataDiff", resourceCulture);
            }
        }
        
        internal static string DataDiffTemplateFileName {
            get {
                return ResourceManager.GetString("DataDiffTemplateFileName", resourceCulture);
            }
        }
        
        internal static string DataDiffWizard {
            get {
                return ResourceManager.GetString("DataDiffWizard", resourceCulture);
            }
        }
        
        internal static string DataIsNotInRichTextFormat {
            get {
                return ResourceManager.GetString("DataIsNotInRichTextFormat", resourceCulture);
            }
        }
        
        internal static string DataLookup {
            get {
                return ResourceManager.GetString("DataLookup", resourceCulture);
            }
        }
        
        internal static string DataLookupIsDisabledYouWillNotSeeTheDataTabInIntel {
            get {
                return ResourceManager.GetString("DataLookupIsDisabledYouWillNotSeeTheDataTabInIntel", resourceCulture);
            }
        }
        
        internal static string DataLookupIsEnabledForEveryFieldChoosingThisOption {
            get {
                return ResourceManager.GetString("DataLookupIsEnabledForEveryFieldChoosingThisOption", resourceCulture);
            }
        }
        
        internal static string DataPreview {
            get {
                return ResourceManager.GetString("DataPreview", resourceCulture);
            }
        }
        
        internal static string DataSourceName {
            get {
                return ResourceManager.GetString("DataSourceName", resourceCulture);
            }
        }
        
        internal static string DataStoredInMsExcelMustBeInTabularFormat {
            get {
                return ResourceManager.GetString("DataStoredInMsExcelMustBeInTabularFormat", resourceCulture);
            }
        }
        
        internal static string DataToGo {
            get {
                return ResourceManager.GetString("DataToGo", resourceCulture);
            }
        }
        
        internal static string Datatype {
            get {
                return ResourceManager.GetString("Datatype", resourceCulture);
            }
        }
        
        internal static string DataTypeFamily {
            get {
                return ResourceManager.GetString("DataTypeFamily", resourceCulture);
            }
        }
        
        internal static string DaysLeftForTrial {
            get {
                return ResourceManager.GetString("DaysLeftForTrial", resourceCulture);
            }
        }
        
        internal static string DbConnection {
            get {
                return ResourceManager.GetString("DbConnection", resourceCulture);
            }
        }
        
        internal static string DBMSName {
            get {
                return ResourceManager.GetString("DBMSName", resourceCulture);
            }
        }
        
        internal static string DBMSVersion {
            get {
                return ResourceManager.GetString("DBMSVersion", resourceCulture);
            }
        }
        
        internal static string DdlGeneratingWizard {
            get {
                return ResourceManager.GetString("DdlGeneratingWizard", resourceCulture);
            }
        }
        
        internal static string DdLGenerationWizard {
            get {
                return ResourceManager.GetString("DdLGenerationWizard", resourceCulture);
            }
        }
        
        internal static string Debug {
            get {
                return ResourceManager.GetString("Debug", resourceCulture);
            }
        }
        
        internal static string DebuggingWindow {
            get {
                return ResourceManager.GetString("DebuggingWindow", resourceCulture);
            }
        }
        
        internal static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }
        
        internal static string DefaultValue {
            get {
                return ResourceManager.GetString("DefaultValue", resourceCulture);
            }
        }
        
        internal static string DeleteAllRecords {
            get {
                return ResourceManager.GetString("DeleteAllRecords", resourceCulture);
            }
        }
        
        internal static string DeleteCurrentQueryPage {
            get {
                return ResourceManager.GetString("DeleteCurrentQueryPage", resourceCulture);
            }
        }
        
        internal static string DeleteCurrentRecord {
            get {
                return ResourceManager.GetString("DeleteCurrentRecord", resourceCulture);
            }
        }
        
        internal static string DeleteSchedule {
            get {
                return ResourceManager.GetString("DeleteSchedule", resourceCulture);
            }
        }
        
        internal static string DeleteStatement {
            get {
                return ResourceManager.GetString("DeleteStatement", resourceCulture);
            }
        }
        
        internal static string DeleteTask {
            get {
                return ResourceManager.GetString("DeleteTask", resourceCulture);
            }
        }
        
        internal static string Delimited {
            get {
                return ResourceManager.GetString("Delimited", resourceCulture);
            }
        }
        
        internal static string Delimiter {
            get {
                return ResourceManager.GetString("Delimiter", resourceCulture);
            }
        }
        
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        internal static string DesiredWorksheet {
            get {
                return ResourceManager.GetString("DesiredWorksheet", resourceCulture);
            }
        }
        
        internal static string DetailedOptions {
            get {
                return ResourceManager.GetString("DetailedOptions", resourceCulture);
            }
        }
        
        internal static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        internal static string DetailsForObjectsIsBelow {
            get {
                return ResourceManager.GetString("DetailsForObjectsIsBelow", resourceCulture);
            }
        }
        
        internal static string Direction {
            get {
                return ResourceManager.GetString("Direction", resourceCulture);
            }
        }
        
        internal static string DisableNews {
            get {
                return ResourceManager.GetString("DisableNews", resourceCulture);
            }
        }
        
        internal static string DisplayAllColumns {
            get {
                return ResourceManager.GetString("DisplayAllColumns", resourceCulture);
            }
        }
        
        internal static string DisplayDatatypes {
            get {
                return ResourceManager.GetString("DisplayDatatypes", resourceCulture);
            }
        }
        
        internal static string DisplayDelayTimeInMilliseconds {
            get {
                return ResourceManager.GetString("DisplayDelayTimeInMilliseconds", resourceCulture);
            }
        }
        
        internal static string DisplayFormattedErrors {
            get {
                return ResourceManager.GetString("DisplayFormattedErrors", resourceCulture);
            }
        }
        
        internal static string DisplayingAssociatedRecords {
            get {
                return ResourceManager.GetString("DisplayingAssociatedRecords", resourceCulture);
            }
        }
        
        internal static string DisplayNativeSql {
            get {
                return ResourceManager.GetString("DisplayNativeSql", resourceCulture);
            }
        }
        
        internal static string DisplayNullsExplicitly {
            get {
                return ResourceManager.GetString("DisplayNullsExplicitly", resourceCulture);
            }
        }
        
        internal static string DisplayNullsExplicitly2 {
            get {
                return ResourceManager.GetString("DisplayNullsExplicitly2", resourceCulture);
            }
        }
        
        internal static string DisplayOnlyPkFkFields {
            get {
                return ResourceManager.GetString("DisplayOnlyPkFkFields", resourceCulture);
            }
        }
        
        internal static string DisplaySQL {
            get {
                return ResourceManager.GetString("DisplaySQL", resourceCulture);
            }
        }
        
        internal static string DoNotChangeTheTableNameInTheScript {
            get {
                return ResourceManager.GetString("DoNotChangeTheTableNameInTheScript", resourceCulture);
            }
        }
        
        internal static string DoNotSendAnyEmail {
            get {
                return ResourceManager.GetString("DoNotSendAnyEmail", resourceCulture);
            }
        }
        
        internal static string DonTDisplayThisMessageAgain {
            get {
                return ResourceManager.GetString("DonTDisplayThisMessageAgain", resourceCulture);
            }
        }
        
        internal static string DoubleClick {
            get {
                return ResourceManager.GetString("DoubleClick", resourceCulture);
            }
        }
        
        internal static string DoubleClickDesiredTablesFromTheListBelow {
            get {
                return ResourceManager.GetString("DoubleClickDesiredTablesFromTheListBelow", resourceCulture);
            }
        }
        
        internal static string DoubleClickLine {
            get {
                return ResourceManager.GetString("DoubleClickLine", resourceCulture);
            }
        }
        
        internal static string DoubleClickToAddANewTask {
            get {
                return ResourceManager.GetString("DoubleClickToAddANewTask", resourceCulture);
            }
        }
        
        internal static string Down {
            get {
                return ResourceManager.GetString("Down", resourceCulture);
            }
        }
        
        internal static string Download {
            get {
                return ResourceManager.GetString("Download", resourceCulture);
            }
        }
        
        internal static string DownloadingCompletedPreparingDrivers {
            get {
                return ResourceManager.GetString("DownloadingCompletedPreparingDrivers", resourceCulture);
            }
        }
        
        internal static string DownloadingDrivers {
            get {
                return ResourceManager.GetString("DownloadingDrivers", resourceCulture);
            }
        }
        
        internal static string DriverName {
            get {
                return ResourceManager.GetString("DriverName", resourceCulture);
            }
        }
        
        internal static string DriverVendor {
            get {
                return ResourceManager.GetString("DriverVendor", resourceCulture);
            }
        }
        
        internal static string DriverVersion {
            get {
                return ResourceManager.GetString("DriverVersion", resourceCulture);
            }
        }
        
        internal static string DropExistingTablesInTheTargetDatabase {
            get {
                return ResourceManager.GetString("DropExistingTablesInTheTargetDatabase", resourceCulture);
            }
        }
        
        internal static string DropTableStatement {
            get {
                return ResourceManager.GetString("DropTableStatement", resourceCulture);
            }
        }
        
        internal static string DsnBased {
            get {
                return ResourceManager.GetString("DsnBased", resourceCulture);
            }
        }
        
        internal static string DuplicateRecord {
            get {
                return ResourceManager.GetString("DuplicateRecord", resourceCulture);
            }
        }
        
        internal static string DuplicateRecordWizard {
            get {
                return ResourceManager.GetString("DuplicateRecordWizard", resourceCulture);
            }
        }
        
        internal static string DynamicExecutable {
            get {
                return ResourceManager.GetString("DynamicExecutable", resourceCulture);
            }
        }
        
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        internal static string EditorOptions {
            get {
                return ResourceManager.GetString("EditorOptions", resourceCulture);
            }
        }
        
        internal static string Elements {
            get {
                return ResourceManager.GetString("Elements", resourceCulture);
            }
        }
        
        internal static string EmailConfiguration {
            get {
                return ResourceManager.GetString("EmailConfiguration", resourceCulture);
            }
        }
        
        internal static string EmailRecipients {
            get {
                return ResourceManager.GetString("EmailRecipients", resourceCulture);
            }
        }
        
        internal static string EmailRecipients2 {
            get {
                return ResourceManager.GetString("EmailRecipients2", resourceCulture);
            }
        }
        
        internal static string Emailsenderrecipient {
            get {
                return ResourceManager.GetString("Emailsenderrecipient", resourceCulture);
            }
        }
        
        internal static string EmailServer {
            get {
                return ResourceManager.GetString("EmailServer", resourceCulture);
            }
        }
        
        internal static string EmailStatus {
            get {
                return ResourceManager.GetString("EmailStatus", resourceCulture);
            }
        }
        
        internal static string EnableAiIntegration {
            get {
                return ResourceManager.GetString("EnableAiIntegration", resourceCulture);
            }
        }
        
        internal static string EnableAutoCatlogSwitching {
            get {
                return ResourceManager.GetString("EnableAutoCatlogSwitching", resourceCulture);
            }
        }
        
        internal static string EnableAutoCatlogSwitching2 {
            get {
                return ResourceManager.GetString("EnableAutoCatlogSwitching2", resourceCulture);
            }
        }
        
        internal static string EnableAutoIntelliTips {
            get {
                return ResourceManager.GetString("EnableAutoIntelliTips", resourceCulture);
            }
        }
        
        internal static string EnableAutoIntelliTips2 {
            get {
                return ResourceManager.GetString("EnableAutoIntelliTips2", resourceCulture);
            }
        }
        
        internal static string EnableDisableDataLookup {
            get {
                return ResourceManager.GetString("EnableDisableDataLookup", resourceCulture);
            }
        }
        
        internal static string EnableDragging {
            get {
                return ResourceManager.GetString("EnableDragging", resourceCulture);
            }
        }
        
        internal static string EnableDrillDownResults {
            get {
                return ResourceManager.GetString("EnableDrillDownResults", resourceCulture);
            }
        }
        
        internal static string EnableDrillDownResults2 {
            get {
                return ResourceManager.GetString("EnableDrillDownResults2", resourceCulture);
            }
        }
        
        internal static string EnableQuickMath {
            get {
                return ResourceManager.GetString("EnableQuickMath", resourceCulture);
            }
        }
        
        internal static string EnableQuickMath2 {
            get {
                return ResourceManager.GetString("EnableQuickMath2", resourceCulture);
            }
        }
        
        internal static string EnableSearchHighlight {
            get {
                return ResourceManager.GetString("EnableSearchHighlight", resourceCulture);
            }
        }
        
        internal static string EnableSelection {
            get {
                return ResourceManager.GetString("EnableSelection", resourceCulture);
            }
        }
        
        internal static string EnableSqlSyntaxInQueryWizard {
            get {
                return ResourceManager.GetString("EnableSqlSyntaxInQueryWizard", resourceCulture);
            }
        }
        
        internal static string EnableSqlSyntexInQueryWizard {
            get {
                return ResourceManager.GetString("EnableSqlSyntexInQueryWizard", resourceCulture);
            }
        }
        
        internal static string EnclosureCharacter {
            get {
                return ResourceManager.GetString("EnclosureCharacter", resourceCulture);
            }
        }
        
        internal static string EndOfTheMonth {
            get {
                return ResourceManager.GetString("EndOfTheMonth", resourceCulture);
            }
        }
        
        internal static string EndOfTheYear {
            get {
                return ResourceManager.GetString("EndOfTheYear", resourceCulture);
            }
        }
        
        internal static string EndsWith {
            get {
                return ResourceManager.GetString("EndsWith", resourceCulture);
            }
        }
        
        internal static string Eom {
            get {
                return ResourceManager.GetString("Eom", resourceCulture);
            }
        }
        
        internal static string Eoy {
            get {
                return ResourceManager.GetString("Eoy", resourceCulture);
            }
        }
        
        internal static string Equals {
            get {
                return ResourceManager.GetString("Equals", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string ErrorCommitting {
            get {
                return ResourceManager.GetString("ErrorCommitting", resourceCulture);
            }
        }
        
        internal static string ErrorCount {
            get {
                return ResourceManager.GetString("ErrorCount", resourceCulture);
            }
        }
        
        internal static string Errordisplayer {
            get {
                return ResourceManager.GetString("Errordisplayer", resourceCulture);
            }
        }
        
        internal static string ErrorGeneric {
            get {
                return ResourceManager.GetString("ErrorGeneric", resourceCulture);
            }
        }
        
        internal static string ErrorHolderIsNull {
            get {
                return ResourceManager.GetString("ErrorHolderIsNull", resourceCulture);
            }
        }
        
        internal static string ErrorItemIsNull {
            get {
                return ResourceManager.GetString("ErrorItemIsNull", resourceCulture);
            }
        }
        
        internal static string ErrorListBoxItemIsOfUnexpectedType {
            get {
                return ResourceManager.GetString("ErrorListBoxItemIsOfUnexpectedType", resourceCulture);
            }
        }
        
        internal static string ErrorNumberOfReturnedParametersDoesNotEqualInputPa {
            get {
                return ResourceManager.GetString("ErrorNumberOfReturnedParametersDoesNotEqualInputPa", resourceCulture);
            }
        }
        
        internal static string ErrorOccurredAfterFetching {
            get {
                return ResourceManager.GetString("ErrorOccurredAfterFetching", resourceCulture);
            }
        }
        
        internal static string ErrorReadingExcelWorkbookNoWorksheetAvailable {
            get {
                return ResourceManager.GetString("ErrorReadingExcelWorkbookNoWorksheetAvailable", resourceCulture);
            }
        }
        
        internal static string ErrorRetreiveingColumnCount {
            get {
                return ResourceManager.GetString("ErrorRetreiveingColumnCount", resourceCulture);
            }
        }
        
        internal static string ErrorRollbacking {
            get {
                return ResourceManager.GetString("ErrorRollbacking", resourceCulture);
            }
        }
        
        internal static string ErrorSelectedItemIsNull {
            get {
                return ResourceManager.GetString("ErrorSelectedItemIsNull", resourceCulture);
            }
        }
        
        internal static string ErrorUnableToCreateFolder {
            get {
                return ResourceManager.GetString("ErrorUnableToCreateFolder", resourceCulture);
            }
        }
        
        internal static string ErrorUnableToGenerateCode {
            get {
                return ResourceManager.GetString("ErrorUnableToGenerateCode", resourceCulture);
            }
        }
        
        internal static string ErrorUnableToStart {
            get {
                return ResourceManager.GetString("ErrorUnableToStart", resourceCulture);
            }
        }
        
        internal static string ErrorYouMustFillTheTableNameBeforeAssigningColumns {
            get {
                return ResourceManager.GetString("ErrorYouMustFillTheTableNameBeforeAssigningColumns", resourceCulture);
            }
        }
        
        internal static string EscapeCrlf {
            get {
                return ResourceManager.GetString("EscapeCrlf", resourceCulture);
            }
        }
        
        internal static string EstablishingConnection {
            get {
                return ResourceManager.GetString("EstablishingConnection", resourceCulture);
            }
        }
        
        internal static string ExactMatch {
            get {
                return ResourceManager.GetString("ExactMatch", resourceCulture);
            }
        }
        
        internal static string ExcelImportWizard {
            get {
                return ResourceManager.GetString("ExcelImportWizard", resourceCulture);
            }
        }
        
        internal static string ExcelVba {
            get {
                return ResourceManager.GetString("ExcelVba", resourceCulture);
            }
        }
        
        internal static string ExcludeSchema {
            get {
                return ResourceManager.GetString("ExcludeSchema", resourceCulture);
            }
        }
        
        internal static string ExecutableParameters {
            get {
                return ResourceManager.GetString("ExecutableParameters", resourceCulture);
            }
        }
        
        internal static string ExecutableStatus {
            get {
                return ResourceManager.GetString("ExecutableStatus", resourceCulture);
            }
        }
        
        internal static string ExecutableTitle {
            get {
                return ResourceManager.GetString("ExecutableTitle", resourceCulture);
            }
        }
        
        internal static string ExecutableType {
            get {
                return ResourceManager.GetString("ExecutableType", resourceCulture);
            }
        }
        
        internal static string Execute {
            get {
                return ResourceManager.GetString("Execute", resourceCulture);
            }
        }
        
        internal static string ExecuteExportTemplate {
            get {
                return ResourceManager.GetString("ExecuteExportTemplate", resourceCulture);
            }
        }
        
        internal static string ExecuteLastQuery {
            get {
                return ResourceManager.GetString("ExecuteLastQuery", resourceCulture);
            }
        }
        
        internal static string ExecuteQueries {
            get {
                return ResourceManager.GetString("ExecuteQueries", resourceCulture);
            }
        }
        
        internal static string ExecuteQueriesInForm {
            get {
                return ResourceManager.GetString("ExecuteQueriesInForm", resourceCulture);
            }
        }
        
        internal static string ExecuteQueriesInGrid {
            get {
                return ResourceManager.GetString("ExecuteQueriesInGrid", resourceCulture);
            }
        }
        
        internal static string ExecuteQueriesInText {
            get {
                return ResourceManager.GetString("ExecuteQueriesInText", resourceCulture);
            }
        }
        
        internal static string Executing {
            get {
                return ResourceManager.GetString("Executing", resourceCulture);
            }
        }
        
        internal static string ExecutingFollowingScript {
            get {
                return ResourceManager.GetString("ExecutingFollowingScript", resourceCulture);
            }
        }
        
        internal static string ExecutionStartedAt {
            get {
                return ResourceManager.GetString("ExecutionStartedAt", resourceCulture);
            }
        }
        
        internal static string ExecutionStatus {
            get {
                return ResourceManager.GetString("ExecutionStatus", resourceCulture);
            }
        }
        
        internal static string ExecutionTime {
            get {
                return ResourceManager.GetString("ExecutionTime", resourceCulture);
            }
        }
        
        internal static string Existing {
            get {
                return ResourceManager.GetString("Existing", resourceCulture);
            }
        }
        
        internal static string ExistingTasks {
            get {
                return ResourceManager.GetString("ExistingTasks", resourceCulture);
            }
        }
        
        internal static string ExistingTemplateSelectAPreviouslyCreatedTemplateFi {
            get {
                return ResourceManager.GetString("ExistingTemplateSelectAPreviouslyCreatedTemplateFi", resourceCulture);
            }
        }
        
        internal static string Exists {
            get {
                return ResourceManager.GetString("Exists", resourceCulture);
            }
        }
        
        internal static string EXit {
            get {
                return ResourceManager.GetString("EXit", resourceCulture);
            }
        }
        
        internal static string ExplainPreReq {
            get {
                return ResourceManager.GetString("ExplainPreReq", resourceCulture);
            }
        }
        
        internal static string ExplainQuery {
            get {
                return ResourceManager.GetString("ExplainQuery", resourceCulture);
            }
        }
        
        internal static string ExplainSql {
            get {
                return ResourceManager.GetString("ExplainSql", resourceCulture);
            }
        }
        
        internal static string ExplainWithAi {
            get {
                return ResourceManager.GetString("ExplainWithAi", resourceCulture);
            }
        }
        
        internal static string Explorer {
            get {
                return ResourceManager.GetString("Explorer", resourceCulture);
            }
        }
        
        internal static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        internal static string ExportCompleted {
            get {
                return ResourceManager.GetString("ExportCompleted", resourceCulture);
            }
        }
        
        internal static string ExportData {
            get {
                return ResourceManager.GetString("ExportData", resourceCulture);
            }
        }
        
        internal static string ExportDataToANewTableTableName {
            get {
                return ResourceManager.GetString("ExportDataToANewTableTableName", resourceCulture);
            }
        }
        
        internal static string ExportDataToTheSelectedTableBelow {
            get {
                return ResourceManager.GetString("ExportDataToTheSelectedTableBelow", resourceCulture);
            }
        }
        
        internal static string ExportDirectory {
            get {
                return ResourceManager.GetString("ExportDirectory", resourceCulture);
            }
        }
        
        internal static string ExportedRecords {
            get {
                return ResourceManager.GetString("ExportedRecords", resourceCulture);
            }
        }
        
        internal static string Exporterror {
            get {
                return ResourceManager.GetString("Exporterror", resourceCulture);
            }
        }
        
        internal static string ExportEveryTableInTheDatabase {
            get {
                return ResourceManager.GetString("ExportEveryTableInTheDatabase", resourceCulture);
            }
        }
        
        internal static string ExportEveryTableToText {
            get {
                return ResourceManager.GetString("ExportEveryTableToText", resourceCulture);
            }
        }
        
        internal static string ExportFormat {
            get {
                return ResourceManager.GetString("ExportFormat", resourceCulture);
            }
        }
        
        internal static string ExportInsertScripts {
            get {
                return ResourceManager.GetString("ExportInsertScripts", resourceCulture);
            }
        }
        
        internal static string ExportParameters {
            get {
                return ResourceManager.GetString("ExportParameters", resourceCulture);
            }
        }
        
        internal static string ExportResults {
            get {
                return ResourceManager.GetString("ExportResults", resourceCulture);
            }
        }
        
        internal static string ExportSumary {
            get {
                return ResourceManager.GetString("ExportSumary", resourceCulture);
            }
        }
        
        internal static string ExportTables {
            get {
                return ResourceManager.GetString("ExportTables", resourceCulture);
            }
        }
        
        internal static string ExportTarget {
            get {
                return ResourceManager.GetString("ExportTarget", resourceCulture);
            }
        }
        
        internal static string ExportTemplateFileName {
            get {
                return ResourceManager.GetString("ExportTemplateFileName", resourceCulture);
            }
        }
        
        internal static string ExportToALocalTextFile {
            get {
                return ResourceManager.GetString("ExportToALocalTextFile", resourceCulture);
            }
        }
        
        internal static string ExportToANewTableInAnotherDatabase {
            get {
                return ResourceManager.GetString("ExportToANewTableInAnotherDatabase", resourceCulture);
            }
        }
        
        internal static string ExportToANewTableInCurrentDatabase {
            get {
                return ResourceManager.GetString("ExportToANewTableInCurrentDatabase", resourceCulture);
            }
        }
        
        internal static string ExportToAnExistingTableInAnotherDatabase {
            get {
                return ResourceManager.GetString("ExportToAnExistingTableInAnotherDatabase", resourceCulture);
            }
        }
        
        internal static string ExportToAnExistingTableInCurrentDatabase {
            get {
                return ResourceManager.GetString("ExportToAnExistingTableInCurrentDatabase", resourceCulture);
            }
        }
        
        internal static string ExportToExternalDb {
            get {
                return ResourceManager.GetString("ExportToExternalDb", resourceCulture);
            }
        }
        
        internal static string ExportToInsertScripts {
            get {
                return ResourceManager.GetString("ExportToInsertScripts", resourceCulture);
            }
        }
        
        internal static string ExportToInsertStatements {
            get {
                return ResourceManager.GetString("ExportToInsertStatements", resourceCulture);
            }
        }
        
        internal static string ExportToSQL {
            get {
                return ResourceManager.GetString("ExportToSQL", resourceCulture);
            }
        }
        
        internal static string ExportToText {
            get {
                return ResourceManager.GetString("ExportToText", resourceCulture);
            }
        }
        
        internal static string ExportToTextWizard {
            get {
                return ResourceManager.GetString("ExportToTextWizard", resourceCulture);
            }
        }
        
        internal static string ExportType {
            get {
                return ResourceManager.GetString("ExportType", resourceCulture);
            }
        }
        
        internal static string ExportViews {
            get {
                return ResourceManager.GetString("ExportViews", resourceCulture);
            }
        }
        
        internal static string Exportwizardform {
            get {
                return ResourceManager.GetString("Exportwizardform", resourceCulture);
            }
        }
        
        internal static string ExtendedCopy {
            get {
                return ResourceManager.GetString("ExtendedCopy", resourceCulture);
            }
        }
        
        internal static string ExtendedFileNamePrefix {
            get {
                return ResourceManager.GetString("ExtendedFileNamePrefix", resourceCulture);
            }
        }
        
        internal static string Extension {
            get {
                return ResourceManager.GetString("Extension", resourceCulture);
            }
        }
        
        internal static string ExtensionComparisonSkippedAliasNotMatching {
            get {
                return ResourceManager.GetString("ExtensionComparisonSkippedAliasNotMatching", resourceCulture);
            }
        }
        
        internal static string ExtensionComparisonSkippedByUser {
            get {
                return ResourceManager.GetString("ExtensionComparisonSkippedByUser", resourceCulture);
            }
        }
        
        internal static string ExtensionComparisonSkippedNoPA {
            get {
                return ResourceManager.GetString("ExtensionComparisonSkippedNoPA", resourceCulture);
            }
        }
        
        internal static string FeatchBlobsWhileBrowsing {
            get {
                return ResourceManager.GetString("FeatchBlobsWhileBrowsing", resourceCulture);
            }
        }
        
        internal static string FeatureNotInDev {
            get {
                return ResourceManager.GetString("FeatureNotInDev", resourceCulture);
            }
        }
        
        internal static string FeatureNotInLite {
            get {
                return ResourceManager.GetString("FeatureNotInLite", resourceCulture);
            }
        }
        
        internal static string FetchBlobsWhileBrowsing {
            get {
                return ResourceManager.GetString("FetchBlobsWhileBrowsing", resourceCulture);
            }
        }
        
        internal static string FetchCatalogAsynchronously {
            get {
                return ResourceManager.GetString("FetchCatalogAsynchronously", resourceCulture);
            }
        }
        
        internal static string FetchCommonTables {
            get {
                return ResourceManager.GetString("FetchCommonTables", resourceCulture);
            }
        }
        
        internal static string FetchCommonViews {
            get {
                return ResourceManager.GetString("FetchCommonViews", resourceCulture);
            }
        }
        
        internal static string FetchingCatalogAsynchronously {
            get {
                return ResourceManager.GetString("FetchingCatalogAsynchronously", resourceCulture);
            }
        }
        
        internal static string FetchingCatalogWait {
            get {
                return ResourceManager.GetString("FetchingCatalogWait", resourceCulture);
            }
        }
        
        internal static string FetchingCommonTables {
            get {
                return ResourceManager.GetString("FetchingCommonTables", resourceCulture);
            }
        }
        
        internal static string FetchingDataPleaseWait {
            get {
                return ResourceManager.GetString("FetchingDataPleaseWait", resourceCulture);
            }
        }
        
        internal static string FetchingInfoFor {
            get {
                return ResourceManager.GetString("FetchingInfoFor", resourceCulture);
            }
        }
        
        internal static string FetchingTableColumnsPleaseWait {
            get {
                return ResourceManager.GetString("FetchingTableColumnsPleaseWait", resourceCulture);
            }
        }
        
        internal static string FetchingTablesPleaseWait {
            get {
                return ResourceManager.GetString("FetchingTablesPleaseWait", resourceCulture);
            }
        }
        
        internal static string FetchObjectWhereNameBeginWithLeaveBlankForNone {
            get {
                return ResourceManager.GetString("FetchObjectWhereNameBeginWithLeaveBlankForNone", resourceCulture);
            }
        }
        
        internal static string FieldCountMatches {
            get {
                return ResourceManager.GetString("FieldCountMatches", resourceCulture);
            }
        }
        
        internal static string FieldDataTypes {
            get {
                return ResourceManager.GetString("FieldDataTypes", resourceCulture);
            }
        }
        
        internal static string FieldName {
            get {
                return ResourceManager.GetString("FieldName", resourceCulture);
            }
        }
        
        internal static string FieldNames {
            get {
                return ResourceManager.GetString("FieldNames", resourceCulture);
            }
        }
        
        internal static string Fields {
            get {
                return ResourceManager.GetString("Fields", resourceCulture);
            }
        }
        
        internal static string FieldsAreAlignedInColumnsWithSpacesBetweenEachFiel {
            get {
                return ResourceManager.GetString("FieldsAreAlignedInColumnsWithSpacesBetweenEachFiel", resourceCulture);
            }
        }
        
        internal static string Fieldselector {
            get {
                return ResourceManager.GetString("Fieldselector", resourceCulture);
            }
        }
        
        internal static string FieldSeparatorCharacterS {
            get {
                return ResourceManager.GetString("FieldSeparatorCharacterS", resourceCulture);
            }
        }
        
        internal static string FieldsPrimaryKeys {
            get {
                return ResourceManager.GetString("FieldsPrimaryKeys", resourceCulture);
            }
        }
        
        internal static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        internal static string FileDetails {
            get {
                return ResourceManager.GetString("FileDetails", resourceCulture);
            }
        }
        
        internal static string FileLocation {
            get {
                return ResourceManager.GetString("FileLocation", resourceCulture);
            }
        }
        
        internal static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }
        
        internal static string FileNameExtension {
            get {
                return ResourceManager.GetString("FileNameExtension", resourceCulture);
            }
        }
        
        internal static string FileNameForOfflineBackup {
            get {
                return ResourceManager.GetString("FileNameForOfflineBackup", resourceCulture);
            }
        }
        
        internal static string FileNameSuffix {
            get {
                return ResourceManager.GetString("FileNameSuffix", resourceCulture);
            }
        }
        
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        internal static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        internal static string FilterTooltip {
            get {
                return ResourceManager.GetString("FilterTooltip", resourceCulture);
            }
        }
        
        internal static string Find {
            get {
                return ResourceManager.GetString("Find", resourceCulture);
            }
        }
        
        internal static string FindReplace {
            get {
                return ResourceManager.GetString("FindReplace", resourceCulture);
            }
        }
        
        internal static string Finish {
            get {
                return ResourceManager.GetString("Finish", resourceCulture);
            }
        }
        
        internal static string FinishedComparing {
            get {
                return ResourceManager.GetString("FinishedComparing", resourceCulture);
            }
        }
        
        internal static string FinishedFetchingProcs {
            get {
                return ResourceManager.GetString("FinishedFetchingProcs", resourceCulture);
            }
        }
        
        internal static string FinishedFetchingTables {
            get {
                return ResourceManager.GetString("FinishedFetchingTables", resourceCulture);
            }
        }
        
        internal static string FinishedFetchingViews {
            get {
                return ResourceManager.GetString("FinishedFetchingViews", resourceCulture);
            }
        }
        
        internal static string FirstDatabase {
            get {
                return ResourceManager.GetString("FirstDatabase", resourceCulture);
            }
        }
        
        internal static string FirstRowContainsFieldNames {
            get {
                return ResourceManager.GetString("FirstRowContainsFieldNames", resourceCulture);
            }
        }
        
        internal static string Fix {
            get {
                return ResourceManager.GetString("Fix", resourceCulture);
            }
        }
        
        internal static string Fix2 {
            get {
                return ResourceManager.GetString("Fix2", resourceCulture);
            }
        }
        
        internal static string FixAll {
            get {
                return ResourceManager.GetString("FixAll", resourceCulture);
            }
        }
        
        internal static string FixedWidth {
            get {
                return ResourceManager.GetString("FixedWidth", resourceCulture);
            }
        }
        
        internal static string FollowingOdbcDriversWereFoundOnYourSystem {
            get {
                return ResourceManager.GetString("FollowingOdbcDriversWereFoundOnYourSystem", resourceCulture);
            }
        }
        
        internal static string FollowingOptionsSpecifyFormattingOfTheOutputReport {
            get {
                return ResourceManager.GetString("FollowingOptionsSpecifyFormattingOfTheOutputReport", resourceCulture);
            }
        }
        
        internal static string Font {
            get {
                return ResourceManager.GetString("Font", resourceCulture);
            }
        }
        
        internal static string FontName {
            get {
                return ResourceManager.GetString("FontName", resourceCulture);
            }
        }
        
        internal static string FooterFile {
            get {
                return ResourceManager.GetString("FooterFile", resourceCulture);
            }
        }
        
        internal static string ForceCutAndCopyEnables {
            get {
                return ResourceManager.GetString("ForceCutAndCopyEnables", resourceCulture);
            }
        }
        
        internal static string ForceQuotedIdentifiers {
            get {
                return ResourceManager.GetString("ForceQuotedIdentifiers", resourceCulture);
            }
        }
        
        internal static string ForceQuotedIdentifiers2 {
            get {
                return ResourceManager.GetString("ForceQuotedIdentifiers2", resourceCulture);
            }
        }
        
        internal static string ForegroundColor {
            get {
                return ResourceManager.GetString("ForegroundColor", resourceCulture);
            }
        }
        
        internal static string ForeignKeyRelationships {
            get {
                return ResourceManager.GetString("ForeignKeyRelationships", resourceCulture);
            }
        }
        
        internal static string Form {
            get {
                return ResourceManager.GetString("Form", resourceCulture);
            }
        }
        
        internal static string FormatSQL {
            get {
                return ResourceManager.GetString("FormatSQL", resourceCulture);
            }
        }
        
        internal static string FriendlyName {
            get {
                return ResourceManager.GetString("FriendlyName", resourceCulture);
            }
        }
        
        internal static string FriendlyName2 {
            get {
                return ResourceManager.GetString("FriendlyName2", resourceCulture);
            }
        }
        
        internal static string FriendlyNameCannotBeLeftBlank {
            get {
                return ResourceManager.GetString("FriendlyNameCannotBeLeftBlank", resourceCulture);
            }
        }
        
        internal static string FriendlyNameForDiagram {
            get {
                return ResourceManager.GetString("FriendlyNameForDiagram", resourceCulture);
            }
        }
        
        internal static string GenerateCode {
            get {
                return ResourceManager.GetString("GenerateCode", resourceCulture);
            }
        }
        
        internal static string GenerateCreateTableStatement {
            get {
                return ResourceManager.GetString("GenerateCreateTableStatement", resourceCulture);
            }
        }
        
        internal static string GenerateInsertIntoStatements {
            get {
                return ResourceManager.GetString("GenerateInsertIntoStatements", resourceCulture);
            }
        }
        
        internal static string GenerateTestData {
            get {
                return ResourceManager.GetString("GenerateTestData", resourceCulture);
            }
        }
        
        internal static string GenericOdbc {
            get {
                return ResourceManager.GetString("GenericOdbc", resourceCulture);
            }
        }
        
        internal static string GreaterThan {
            get {
                return ResourceManager.GetString("GreaterThan", resourceCulture);
            }
        }
        
        internal static string GreaterThanOrEquals {
            get {
                return ResourceManager.GetString("GreaterThanOrEquals", resourceCulture);
            }
        }
        
        internal static string Gridsaver {
            get {
                return ResourceManager.GetString("Gridsaver", resourceCulture);
            }
        }
        
        internal static string Gridviewer {
            get {
                return ResourceManager.GetString("Gridviewer", resourceCulture);
            }
        }
        
        internal static string Groupbox {
            get {
                return ResourceManager.GetString("Groupbox", resourceCulture);
            }
        }
        
        internal static string GroupBy {
            get {
                return ResourceManager.GetString("GroupBy", resourceCulture);
            }
        }
        
        internal static string GroupUndo {
            get {
                return ResourceManager.GetString("GroupUndo", resourceCulture);
            }
        }
        
        internal static string GuideMe {
            get {
                return ResourceManager.GetString("GuideMe", resourceCulture);
            }
        }
        
        internal static string HeaderComments {
            get {
                return ResourceManager.GetString("HeaderComments", resourceCulture);
            }
        }
        
        internal static string HeaderFile {
            get {
                return ResourceManager.GetString("HeaderFile", resourceCulture);
            }
        }
        
        internal static string Hello {
            get {
                return ResourceManager.GetString("Hello", resourceCulture);
            }
        }
        
        internal static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        internal static string HelpMeCreateAString {
            get {
                return ResourceManager.GetString("HelpMeCreateAString", resourceCulture);
            }
        }
        
        internal static string HideAiTab {
            get {
                return ResourceManager.GetString("HideAiTab", resourceCulture);
            }
        }
        
        internal static string HideMatchingEntries {
            get {
                return ResourceManager.GetString("HideMatchingEntries", resourceCulture);
            }
        }
        
        internal static string HighlightMatchingBrackets {
            get {
                return ResourceManager.GetString("HighlightMatchingBrackets", resourceCulture);
            }
        }
        
        internal static string Hintform {
            get {
                return ResourceManager.GetString("Hintform", resourceCulture);
            }
        }
        
        internal static string History {
            get {
                return ResourceManager.GetString("History", resourceCulture);
            }
        }
        
        internal static string HowDoYouWantWinsqlToHandleNewLineCharacters {
            get {
                return ResourceManager.GetString("HowDoYouWantWinsqlToHandleNewLineCharacters", resourceCulture);
            }
        }
        
        internal static string Html {
            get {
                return ResourceManager.GetString("Html", resourceCulture);
            }
        }
        
        internal static string HtmlOptions {
            get {
                return ResourceManager.GetString("HtmlOptions", resourceCulture);
            }
        }
        
        internal static string HttpValderexComWinsql {
            get {
                return ResourceManager.GetString("HttpValderexComWinsql", resourceCulture);
            }
        }
        
        internal static string HttpWwwValderexComFilesWinsqlfilesDbdiffCss {
            get {
                return ResourceManager.GetString("HttpWwwValderexComFilesWinsqlfilesDbdiffCss", resourceCulture);
            }
        }
        
        internal static string Idle {
            get {
                return ResourceManager.GetString("Idle", resourceCulture);
            }
        }
        
        internal static string IgnoreBinaryWhenExporting {
            get {
                return ResourceManager.GetString("IgnoreBinaryWhenExporting", resourceCulture);
            }
        }
        
        internal static string IgnoreSchemaOwnerNameWhenMatchingObjects {
            get {
                return ResourceManager.GetString("IgnoreSchemaOwnerNameWhenMatchingObjects", resourceCulture);
            }
        }
        
        internal static string IgnoreSystemTables {
            get {
                return ResourceManager.GetString("IgnoreSystemTables", resourceCulture);
            }
        }
        
        internal static string IgnoreSystenTables {
            get {
                return ResourceManager.GetString("IgnoreSystenTables", resourceCulture);
            }
        }
        
        internal static string IgnoreTheRowsWithANewLineCharacter {
            get {
                return ResourceManager.GetString("IgnoreTheRowsWithANewLineCharacter", resourceCulture);
            }
        }
        
        internal static string Image {
            get {
                return ResourceManager.GetString("Image", resourceCulture);
            }
        }
        
        internal static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }
        
        internal static string Important {
            get {
                return ResourceManager.GetString("Important", resourceCulture);
            }
        }
        
        internal static string Important2 {
            get {
                return ResourceManager.GetString("Important2", resourceCulture);
            }
        }
        
        internal static string Important3 {
            get {
                return ResourceManager.GetString("Important3", resourceCulture);
            }
        }
        
        internal static string ImportantSinceTheSourceAndTargetDatabasesAreOfDiff {
            get {
                return ResourceManager.GetString("ImportantSinceTheSourceAndTargetDatabasesAreOfDiff", resourceCulture);
            }
        }
        
        internal static string ImportExport {
            get {
                return ResourceManager.GetString("ImportExport", resourceCulture);
            }
        }
        
        internal static string ImportFromMsExcel {
            get {
                return ResourceManager.GetString("ImportFromMsExcel", resourceCulture);
            }
        }
        
        internal static string ImportFromTextFile {
            get {
                return ResourceManager.GetString("ImportFromTextFile", resourceCulture);
            }
        }
        
        internal static string ImportOptions {
            get {
                return ResourceManager.GetString("ImportOptions", resourceCulture);
            }
        }
        
        internal static string ImportStatus {
            get {
                return ResourceManager.GetString("ImportStatus", resourceCulture);
            }
        }
        
        internal static string ImportTemplateFile {
            get {
                return ResourceManager.GetString("ImportTemplateFile", resourceCulture);
            }
        }
        
        internal static string ImportText {
            get {
                return ResourceManager.GetString("ImportText", resourceCulture);
            }
        }
        
        internal static string ImportToANewTable {
            get {
                return ResourceManager.GetString("ImportToANewTable", resourceCulture);
            }
        }
        
        internal static string ImportToExistingTable {
            get {
                return ResourceManager.GetString("ImportToExistingTable", resourceCulture);
            }
        }
        
        internal static string InANewTableTheNewTableNameIs {
            get {
                return ResourceManager.GetString("InANewTableTheNewTableNameIs", resourceCulture);
            }
        }
        
        internal static string InAnExistingTable {
            get {
                return ResourceManager.GetString("InAnExistingTable", resourceCulture);
            }
        }
        
        internal static string Inches {
            get {
                return ResourceManager.GetString("Inches", resourceCulture);
            }
        }
        
        internal static string IncludeColumnTitlesInTheFirstRow {
            get {
                return ResourceManager.GetString("IncludeColumnTitlesInTheFirstRow", resourceCulture);
            }
        }
        
        internal static string IncludeCreateIndexStatementsInDdl {
            get {
                return ResourceManager.GetString("IncludeCreateIndexStatementsInDdl", resourceCulture);
            }
        }
        
        internal static string IncludeCreateIndexStatementsInDdl2 {
            get {
                return ResourceManager.GetString("IncludeCreateIndexStatementsInDdl2", resourceCulture);
            }
        }
        
        internal static string IncludeCreateTableStatements {
            get {
                return ResourceManager.GetString("IncludeCreateTableStatements", resourceCulture);
            }
        }
        
        internal static string IncludeFullSchema {
            get {
                return ResourceManager.GetString("IncludeFullSchema", resourceCulture);
            }
        }
        
        internal static string IncludeOnDemandSchema {
            get {
                return ResourceManager.GetString("IncludeOnDemandSchema", resourceCulture);
            }
        }
        
        internal static string IncludeRowNumbers {
            get {
                return ResourceManager.GetString("IncludeRowNumbers", resourceCulture);
            }
        }
        
        internal static string IncludeSqlQuery {
            get {
                return ResourceManager.GetString("IncludeSqlQuery", resourceCulture);
            }
        }
        
        internal static string IncludeTitles {
            get {
                return ResourceManager.GetString("IncludeTitles", resourceCulture);
            }
        }
        
        internal static string IndentCode {
            get {
                return ResourceManager.GetString("IndentCode", resourceCulture);
            }
        }
        
        internal static string Indexes {
            get {
                return ResourceManager.GetString("Indexes", resourceCulture);
            }
        }
        
        internal static string IndexName {
            get {
                return ResourceManager.GetString("IndexName", resourceCulture);
            }
        }
        
        internal static string InformationAboutSelectedDatabag {
            get {
                return ResourceManager.GetString("InformationAboutSelectedDatabag", resourceCulture);
            }
        }
        
        internal static string InheritGlobalSettingsForEmailRecipients {
            get {
                return ResourceManager.GetString("InheritGlobalSettingsForEmailRecipients", resourceCulture);
            }
        }
        
        internal static string Inputdialog {
            get {
                return ResourceManager.GetString("Inputdialog", resourceCulture);
            }
        }
        
        internal static string InputTextFileNotFound {
            get {
                return ResourceManager.GetString("InputTextFileNotFound", resourceCulture);
            }
        }
        
        internal static string InsertMode {
            get {
                return ResourceManager.GetString("InsertMode", resourceCulture);
            }
        }
        
        internal static string InsertNewRecord {
            get {
                return ResourceManager.GetString("InsertNewRecord", resourceCulture);
            }
        }
        
        internal static string InsertRecordWizard {
            get {
                return ResourceManager.GetString("InsertRecordWizard", resourceCulture);
            }
        }
        
        internal static string InsertStatement {
            get {
                return ResourceManager.GetString("InsertStatement", resourceCulture);
            }
        }
        
        internal static string Insertupdateform {
            get {
                return ResourceManager.GetString("Insertupdateform", resourceCulture);
            }
        }
        
        internal static string InsertVariable {
            get {
                return ResourceManager.GetString("InsertVariable", resourceCulture);
            }
        }
        
        internal static string IntelliTips {
            get {
                return ResourceManager.GetString("IntelliTips", resourceCulture);
            }
        }
        
        internal static string InternetResources {
            get {
                return ResourceManager.GetString("InternetResources", resourceCulture);
            }
        }
        
        internal static string InvalidIndexForQuerySet {
            get {
                return ResourceManager.GetString("InvalidIndexForQuerySet", resourceCulture);
            }
        }
        
        internal static string IsNull {
            get {
                return ResourceManager.GetString("IsNull", resourceCulture);
            }
        }
        
        internal static string Italic {
            get {
                return ResourceManager.GetString("Italic", resourceCulture);
            }
        }
        
        internal static string ItAppearsTheCreateTableStatementRanButTheNewTableW {
            get {
                return ResourceManager.GetString("ItAppearsTheCreateTableStatementRanButTheNewTableW", resourceCulture);
            }
        }
        
        internal static string IWillSelectTheObjectsManually {
            get {
                return ResourceManager.GetString("IWillSelectTheObjectsManually", resourceCulture);
            }
        }
        
        internal static string Java {
            get {
                return ResourceManager.GetString("Java", resourceCulture);
            }
        }
        
        internal static string JdbcDriverName {
            get {
                return ResourceManager.GetString("JdbcDriverName", resourceCulture);
            }
        }
        
        internal static string JdbcDriverVersion {
            get {
                return ResourceManager.GetString("JdbcDriverVersion", resourceCulture);
            }
        }
        
        internal static string JdbcMgr {
            get {
                return ResourceManager.GetString("JdbcMgr", resourceCulture);
            }
        }
        
        internal static string KeepAliveQuery {
            get {
                return ResourceManager.GetString("KeepAliveQuery", resourceCulture);
            }
        }
        
        internal static string KeepTrailingBlanks {
            get {
                return ResourceManager.GetString("KeepTrailingBlanks", resourceCulture);
            }
        }
        
        internal static string KnowledgeBase {
            get {
                return ResourceManager.GetString("KnowledgeBase", resourceCulture);
            }
        }
        
        internal static string Label {
            get {
                return ResourceManager.GetString("Label", resourceCulture);
            }
        }
        
        internal static string Label10 {
            get {
                return ResourceManager.GetString("Label10", resourceCulture);
            }
        }
        
        internal static string Label11 {
            get {
                return ResourceManager.GetString("Label11", resourceCulture);
            }
        }
        
        internal static string Label12 {
            get {
                return ResourceManager.GetString("Label12", resourceCulture);
            }
        }
        
        internal static string Label2 {
            get {
                return ResourceManager.GetString("Label2", resourceCulture);
            }
        }
        
        internal static string Label3 {
            get {
                return ResourceManager.GetString("Label3", resourceCulture);
            }
        }
        
        internal static string Label4 {
            get {
                return ResourceManager.GetString("Label4", resourceCulture);
            }
        }
        
        internal static string Label5 {
            get {
                return ResourceManager.GetString("Label5", resourceCulture);
            }
        }
        
        internal static string Label6 {
            get {
                return ResourceManager.GetString("Label6", resourceCulture);
            }
        }
        
        internal static string Label7 {
            get {
                return ResourceManager.GetString("Label7", resourceCulture);
            }
        }
        
        internal static string Label8 {
            get {
                return ResourceManager.GetString("Label8", resourceCulture);
            }
        }
        
        internal static string Label9 {
            get {
                return ResourceManager.GetString("Label9", resourceCulture);
            }
        }

        internal static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        internal static string LastQuery {
            get {
                return ResourceManager.GetString("LastQuery", resourceCulture);
            }
        }
        
        internal static string LastQueryPage {
            get {
                return ResourceManager.GetString("LastQueryPage", resourceCulture);
            }
        }
        
        internal static string LaunchApplication {
            get {
                return ResourceManager.GetString("LaunchApplication", resourceCulture);
            }
        }
        
        internal static string LazyFetchCatalog {
            get {
                return ResourceManager.GetString("LazyFetchCatalog", resourceCulture);
            }
        }
        
        internal static string Lblfilename {
            get {
                return ResourceManager.GetString("Lblfilename", resourceCulture);
            }
        }
        
        internal static string Lblstatus {
            get {
                return ResourceManager.GetString("Lblstatus", resourceCulture);
            }
        }
        
        internal static string Lblstatus2 {
            get {
                return ResourceManager.GetString("Lblstatus2", resourceCulture);
            }
        }
        
        internal static string Length {
            get {
                return ResourceManager.GetString("Length", resourceCulture);
            }
        }
        
        internal static string LessThan {
            get {
                return ResourceManager.GetString("LessThan", resourceCulture);
            }
        }
        
        internal static string LessThanOrEquals {
            get {
                return ResourceManager.GetString("LessThanOrEquals", resourceCulture);
            }
        }
        
        internal static string LimitedRecordsDisplayed {
            get {
                return ResourceManager.GetString("LimitedRecordsDisplayed", resourceCulture);
            }
        }
        
        internal static string Line {
            get {
                return ResourceManager.GetString("Line", resourceCulture);
            }
        }
        
        internal static string LineAndPosition {
            get {
                return ResourceManager.GetString("LineAndPosition", resourceCulture);
            }
        }
        
        internal static string LineNumnberInGutter {
            get {
                return ResourceManager.GetString("LineNumnberInGutter", resourceCulture);
            }
        }
        
        internal static string ListTables {
            get {
                return ResourceManager.GetString("ListTables", resourceCulture);
            }
        }
        
        internal static string ListViews {
            get {
                return ResourceManager.GetString("ListViews", resourceCulture);
            }
        }
        
        internal static string LoadingWinSQL {
            get {
                return ResourceManager.GetString("LoadingWinSQL", resourceCulture);
            }
        }
        
        internal static string LocalComments {
            get {
                return ResourceManager.GetString("LocalComments", resourceCulture);
            }
        }
        
        internal static string LogAiRequestResponse {
            get {
                return ResourceManager.GetString("LogAiRequestResponse", resourceCulture);
            }
        }
        
        internal static string LoginId {
            get {
                return ResourceManager.GetString("LoginId", resourceCulture);
            }
        }
        
        internal static string LogQueriesAndResult {
            get {
                return ResourceManager.GetString("LogQueriesAndResult", resourceCulture);
            }
        }
        
        internal static string LogQueriesAndResult2 {
            get {
                return ResourceManager.GetString("LogQueriesAndResult2", resourceCulture);
            }
        }
        
        internal static string LowerCase {
            get {
                return ResourceManager.GetString("LowerCase", resourceCulture);
            }
        }
        
        internal static string MakeColumnsFixedLength {
            get {
                return ResourceManager.GetString("MakeColumnsFixedLength", resourceCulture);
            }
        }
        
        internal static string ManageFileExtensions {
            get {
                return ResourceManager.GetString("ManageFileExtensions", resourceCulture);
            }
        }
        
        internal static string ManyToOne {
            get {
                return ResourceManager.GetString("ManyToOne", resourceCulture);
            }
        }
        
        internal static string MatchCase {
            get {
                return ResourceManager.GetString("MatchCase", resourceCulture);
            }
        }
        
        internal static string MatchImage {
            get {
                return ResourceManager.GetString("MatchImage", resourceCulture);
            }
        }
        
        internal static string MatchPartialWords {
            get {
                return ResourceManager.GetString("MatchPartialWords", resourceCulture);
            }
        }
        
        internal static string MaxColumnLength {
            get {
                return ResourceManager.GetString("MaxColumnLength", resourceCulture);
            }
        }
        
        internal static string MaximumErrorsAllowedInExport {
            get {
                return ResourceManager.GetString("MaximumErrorsAllowedInExport", resourceCulture);
            }
        }
        
        internal static string MaximumRowsToTransfer {
            get {
                return ResourceManager.GetString("MaximumRowsToTransfer", resourceCulture);
            }
        }
        
        internal static string MaxLengthForCharacterFields {
            get {
                return ResourceManager.GetString("MaxLengthForCharacterFields", resourceCulture);
            }
        }
        
        internal static string MaxObjectsInCatalog {
            get {
                return ResourceManager.GetString("MaxObjectsInCatalog", resourceCulture);
            }
        }
        
        internal static string MaxRecordCountForATable {
            get {
                return ResourceManager.GetString("MaxRecordCountForATable", resourceCulture);
            }
        }
        
        internal static string MaxResultsetCountReached {
            get {
                return ResourceManager.GetString("MaxResultsetCountReached", resourceCulture);
            }
        }
        
        internal static string MaxSizeForGridCell {
            get {
                return ResourceManager.GetString("MaxSizeForGridCell", resourceCulture);
            }
        }
        
        internal static string MaxStmtPerConn {
            get {
                return ResourceManager.GetString("MaxStmtPerConn", resourceCulture);
            }
        }
        
        internal static string MaxTableLength {
            get {
                return ResourceManager.GetString("MaxTableLength", resourceCulture);
            }
        }
        
        internal static string MaxWidth {
            get {
                return ResourceManager.GetString("MaxWidth", resourceCulture);
            }
        }
        
        internal static string MenuEdit {
            get {
                return ResourceManager.GetString("MenuEdit", resourceCulture);
            }
        }
        
        internal static string MenuExit {
            get {
                return ResourceManager.GetString("MenuExit", resourceCulture);
            }
        }
        
        internal static string MenuFile {
            get {
                return ResourceManager.GetString("MenuFile", resourceCulture);
            }
        }
        
        internal static string MenuHelp {
            get {
                return ResourceManager.GetString("MenuHelp", resourceCulture);
            }
        }
        
        internal static string MenuNewConnection {
            get {
                return ResourceManager.GetString("MenuNewConnection", resourceCulture);
            }
        }
        
        internal static string MenuNewQueryPage {
            get {
                return ResourceManager.GetString("MenuNewQueryPage", resourceCulture);
            }
        }
        
        internal static string MenuOpenFileInNewConnection {
            get {
                return ResourceManager.GetString("MenuOpenFileInNewConnection", resourceCulture);
            }
        }
        
        internal static string MenuOpenOdbcManager {
            get {
                return ResourceManager.GetString("MenuOpenOdbcManager", resourceCulture);
            }
        }
        
        internal static string MenuSave {
            get {
                return ResourceManager.GetString("MenuSave", resourceCulture);
            }
        }
        
        internal static string MenuSaveAs {
            get {
                return ResourceManager.GetString("MenuSaveAs", resourceCulture);
            }
        }
        
        internal static string Menustrip {
            get {
                return ResourceManager.GetString("Menustrip", resourceCulture);
            }
        }
        
        internal static string MenuTools {
            get {
                return ResourceManager.GetString("MenuTools", resourceCulture);
            }
        }
        
        internal static string MenuView {
            get {
                return ResourceManager.GetString("MenuView", resourceCulture);
            }
        }
        
        internal static string Messages {
            get {
                return ResourceManager.GetString("Messages", resourceCulture);
            }
        }
        
        internal static string Modify {
            get {
                return ResourceManager.GetString("Modify", resourceCulture);
            }
        }
        
        internal static string ModifySchedule {
            get {
                return ResourceManager.GetString("ModifySchedule", resourceCulture);
            }
        }
        
        internal static string ModifyTask {
            get {
                return ResourceManager.GetString("ModifyTask", resourceCulture);
            }
        }
        
        internal static string MsExcelImportWizard {
            get {
                return ResourceManager.GetString("MsExcelImportWizard", resourceCulture);
            }
        }
        
        internal static string MultipleFilesNeedsSaving {
            get {
                return ResourceManager.GetString("MultipleFilesNeedsSaving", resourceCulture);
            }
        }
        
        internal static string MultipleTables {
            get {
                return ResourceManager.GetString("MultipleTables", resourceCulture);
            }
        }
        
        internal static string NA {
            get {
                return ResourceManager.GetString("NA", resourceCulture);
            }
        }
        
        internal static string NamedQueries {
            get {
                return ResourceManager.GetString("NamedQueries", resourceCulture);
            }
        }
        
        internal static string NamedQueriesCanOnlyContainOneSqlStatementOnlyTheFi {
            get {
                return ResourceManager.GetString("NamedQueriesCanOnlyContainOneSqlStatementOnlyTheFi", resourceCulture);
            }
        }
        
        internal static string Namespace {
            get {
                return ResourceManager.GetString("Namespace", resourceCulture);
            }
        }
        
        internal static string NeedToRestartWinSQL {
            get {
                return ResourceManager.GetString("NeedToRestartWinSQL", resourceCulture);
            }
        }
        
        internal static string NeitherATextFileOrAnImportTemplateIsSpecifiedCanno {
            get {
                return ResourceManager.GetString("NeitherATextFileOrAnImportTemplateIsSpecifiedCanno", resourceCulture);
            }
        }
        
        internal static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        internal static string NewChat {
            get {
                return ResourceManager.GetString("NewChat", resourceCulture);
            }
        }
        
        internal static string NewConnection {
            get {
                return ResourceManager.GetString("NewConnection", resourceCulture);
            }
        }
        
        internal static string NewLocalRelationship {
            get {
                return ResourceManager.GetString("NewLocalRelationship", resourceCulture);
            }
        }
        
        internal static string NewQuery {
            get {
                return ResourceManager.GetString("NewQuery", resourceCulture);
            }
        }
        
        internal static string NewQueryPage {
            get {
                return ResourceManager.GetString("NewQueryPage", resourceCulture);
            }
        }
        
        internal static string NewTableScript {
            get {
                return ResourceManager.GetString("NewTableScript", resourceCulture);
            }
        }
        
        internal static string NewTableWizard {
            get {
                return ResourceManager.GetString("NewTableWizard", resourceCulture);
            }
        }
        
        internal static string NewTemplateSelectATextFileThatYouNeedToImport {
            get {
                return ResourceManager.GetString("NewTemplateSelectATextFileThatYouNeedToImport", resourceCulture);
            }
        }
        
        internal static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        internal static string NextQueryPage {
            get {
                return ResourceManager.GetString("NextQueryPage", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string NoChangeOccurred {
            get {
                return ResourceManager.GetString("NoChangeOccurred", resourceCulture);
            }
        }
        
        internal static string NoChangeWasMade {
            get {
                return ResourceManager.GetString("NoChangeWasMade", resourceCulture);
            }
        }
        
        internal static string NoColumnSelectedPleaseSelectAColumn {
            get {
                return ResourceManager.GetString("NoColumnSelectedPleaseSelectAColumn", resourceCulture);
            }
        }
        
        internal static string NoColumnsFoundInThisTableCannotAdd {
            get {
                return ResourceManager.GetString("NoColumnsFoundInThisTableCannotAdd", resourceCulture);
            }
        }
        
        internal static string NoDatasourceSelected {
            get {
                return ResourceManager.GetString("NoDatasourceSelected", resourceCulture);
            }
        }
        
        internal static string NoFileNameSpecifiedForTemplateFileTemplateWillNotB {
            get {
                return ResourceManager.GetString("NoFileNameSpecifiedForTemplateFileTemplateWillNotB", resourceCulture);
            }
        }
        
        internal static string NoMoreOccurrences {
            get {
                return ResourceManager.GetString("NoMoreOccurrences", resourceCulture);
            }
        }
        
        internal static string NonExistentRecords {
            get {
                return ResourceManager.GetString("NonExistentRecords", resourceCulture);
            }
        }
        
        internal static string NoObjectsHaveBeenSelectedToRestore {
            get {
                return ResourceManager.GetString("NoObjectsHaveBeenSelectedToRestore", resourceCulture);
            }
        }
        
        internal static string NoOccurencesWereFound {
            get {
                return ResourceManager.GetString("NoOccurencesWereFound", resourceCulture);
            }
        }
        
        internal static string NoPrimaryKeysAreDefinedPleaseSelectTheColumnThatRe {
            get {
                return ResourceManager.GetString("NoPrimaryKeysAreDefinedPleaseSelectTheColumnThatRe", resourceCulture);
            }
        }
        
        internal static string NoScheduleHasBeenAssignedClickTheAddScheduleButton {
            get {
                return ResourceManager.GetString("NoScheduleHasBeenAssignedClickTheAddScheduleButton", resourceCulture);
            }
        }
        
        internal static string NoTableSelectedCannotContinue {
            get {
                return ResourceManager.GetString("NoTableSelectedCannotContinue", resourceCulture);
            }
        }
        
        internal static string NoTableSelectedPleaseSelectATargetTable {
            get {
                return ResourceManager.GetString("NoTableSelectedPleaseSelectATargetTable", resourceCulture);
            }
        }
        
        internal static string NotAvailable {
            get {
                return ResourceManager.GetString("NotAvailable", resourceCulture);
            }
        }
        
        internal static string NotConnectedToAnyDb {
            get {
                return ResourceManager.GetString("NotConnectedToAnyDb", resourceCulture);
            }
        }
        
        internal static string Note {
            get {
                return ResourceManager.GetString("Note", resourceCulture);
            }
        }
        
        internal static string NotRegistered {
            get {
                return ResourceManager.GetString("NotRegistered", resourceCulture);
            }
        }
        
        internal static string NoTriggersFound {
            get {
                return ResourceManager.GetString("NoTriggersFound", resourceCulture);
            }
        }
        
        internal static string NotSaved {
            get {
                return ResourceManager.GetString("NotSaved", resourceCulture);
            }
        }
        
        internal static string Now {
            get {
                return ResourceManager.GetString("Now", resourceCulture);
            }
        }
        
        internal static string Nullability {
            get {
                return ResourceManager.GetString("Nullability", resourceCulture);
            }
        }
        
        internal static string NullsAllowed {
            get {
                return ResourceManager.GetString("NullsAllowed", resourceCulture);
            }
        }
        
        internal static string NumberOfColumns {
            get {
                return ResourceManager.GetString("NumberOfColumns", resourceCulture);
            }
        }
        
        internal static string NumberOfLinesToSkip {
            get {
                return ResourceManager.GetString("NumberOfLinesToSkip", resourceCulture);
            }
        }
        
        internal static string NumberOfObjects {
            get {
                return ResourceManager.GetString("NumberOfObjects", resourceCulture);
            }
        }
        
        internal static string NumberOfRecords {
            get {
                return ResourceManager.GetString("NumberOfRecords", resourceCulture);
            }
        }
        
        internal static string NumberOfRecordsToDisplay {
            get {
                return ResourceManager.GetString("NumberOfRecordsToDisplay", resourceCulture);
            }
        }
        
        internal static string NumberOfRowsToImport {
            get {
                return ResourceManager.GetString("NumberOfRowsToImport", resourceCulture);
            }
        }
        
        internal static string NumberUniques {
            get {
                return ResourceManager.GetString("NumberUniques", resourceCulture);
            }
        }
        
        internal static string NumProcsIn {
            get {
                return ResourceManager.GetString("NumProcsIn", resourceCulture);
            }
        }
        
        internal static string NumTablesIn {
            get {
                return ResourceManager.GetString("NumTablesIn", resourceCulture);
            }
        }
        
        internal static string NumViewsIn {
            get {
                return ResourceManager.GetString("NumViewsIn", resourceCulture);
            }
        }
        
        internal static string ObjectFilters {
            get {
                return ResourceManager.GetString("ObjectFilters", resourceCulture);
            }
        }
        
        internal static string ObjectOwner {
            get {
                return ResourceManager.GetString("ObjectOwner", resourceCulture);
            }
        }
        
        internal static string Objects {
            get {
                return ResourceManager.GetString("Objects", resourceCulture);
            }
        }
        
        internal static string ObjectsToScript {
            get {
                return ResourceManager.GetString("ObjectsToScript", resourceCulture);
            }
        }
        
        internal static string ObjectSummary {
            get {
                return ResourceManager.GetString("ObjectSummary", resourceCulture);
            }
        }
        
        internal static string ObjectType {
            get {
                return ResourceManager.GetString("ObjectType", resourceCulture);
            }
        }
        
        internal static string ObjectTypes {
            get {
                return ResourceManager.GetString("ObjectTypes", resourceCulture);
            }
        }
        
        internal static string OccurenceWasFound {
            get {
                return ResourceManager.GetString("OccurenceWasFound", resourceCulture);
            }
        }
        
        internal static string ODBC_Version {
            get {
                return ResourceManager.GetString("ODBC_Version", resourceCulture);
            }
        }
        
        internal static string OdbcDriverName {
            get {
                return ResourceManager.GetString("OdbcDriverName", resourceCulture);
            }
        }
        
        internal static string OdbcDriversMustBeDownloadedBeforeYouCanUseThemWoul {
            get {
                return ResourceManager.GetString("OdbcDriversMustBeDownloadedBeforeYouCanUseThemWoul", resourceCulture);
            }
        }
        
        internal static string OdbcDriverVersion {
            get {
                return ResourceManager.GetString("OdbcDriverVersion", resourceCulture);
            }
        }
        
        internal static string OdbcMgr {
            get {
                return ResourceManager.GetString("OdbcMgr", resourceCulture);
            }
        }
        
        internal static string OfflineBackup {
            get {
                return ResourceManager.GetString("OfflineBackup", resourceCulture);
            }
        }
        
        internal static string OfflineBackupWizard {
            get {
                return ResourceManager.GetString("OfflineBackupWizard", resourceCulture);
            }
        }
        
        internal static string OfflineDatabaseRestore {
            get {
                return ResourceManager.GetString("OfflineDatabaseRestore", resourceCulture);
            }
        }
        
        internal static string OfflineRestoreWizard {
            get {
                return ResourceManager.GetString("OfflineRestoreWizard", resourceCulture);
            }
        }
        
        internal static string OfRecordsForBrowsing {
            get {
                return ResourceManager.GetString("OfRecordsForBrowsing", resourceCulture);
            }
        }
        
        internal static string OfRecordsToReturnFromQuery {
            get {
                return ResourceManager.GetString("OfRecordsToReturnFromQuery", resourceCulture);
            }
        }
        
        internal static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        internal static string OneFileNeedsSaving {
            get {
                return ResourceManager.GetString("OneFileNeedsSaving", resourceCulture);
            }
        }
        
        internal static string OneOrMoreQuerySetsHaveNotBeenAssignedATargetFileNa {
            get {
                return ResourceManager.GetString("OneOrMoreQuerySetsHaveNotBeenAssignedATargetFileNa", resourceCulture);
            }
        }
        
        internal static string OneToMany {
            get {
                return ResourceManager.GetString("OneToMany", resourceCulture);
            }
        }
        
        internal static string OpenDataFolder {
            get {
                return ResourceManager.GetString("OpenDataFolder", resourceCulture);
            }
        }
        
        internal static string OpenExportedFileUponCompletion {
            get {
                return ResourceManager.GetString("OpenExportedFileUponCompletion", resourceCulture);
            }
        }
        
        internal static string OpenFileInExistingConnection {
            get {
                return ResourceManager.GetString("OpenFileInExistingConnection", resourceCulture);
            }
        }
        
        internal static string OpenFileInNewConnection {
            get {
                return ResourceManager.GetString("OpenFileInNewConnection", resourceCulture);
            }
        }
        
        internal static string OpenInMsExcel {
            get {
                return ResourceManager.GetString("OpenInMsExcel", resourceCulture);
            }
        }
        
        internal static string OpenJdbcManager {
            get {
                return ResourceManager.GetString("OpenJdbcManager", resourceCulture);
            }
        }
        
        internal static string OpenSqlScript {
            get {
                return ResourceManager.GetString("OpenSqlScript", resourceCulture);
            }
        }
        
        internal static string OpenTheFolderContainingFile {
            get {
                return ResourceManager.GetString("OpenTheFolderContainingFile", resourceCulture);
            }
        }
        
        internal static string OptimalFill {
            get {
                return ResourceManager.GetString("OptimalFill", resourceCulture);
            }
        }
        
        internal static string OptionalStep {
            get {
                return ResourceManager.GetString("OptionalStep", resourceCulture);
            }
        }
        
        internal static string Options {
            get {
                return ResourceManager.GetString("Options", resourceCulture);
            }
        }
        
        internal static string Options2 {
            get {
                return ResourceManager.GetString("Options2", resourceCulture);
            }
        }
        
        internal static string OptionsConfigurationInWinsql {
            get {
                return ResourceManager.GetString("OptionsConfigurationInWinsql", resourceCulture);
            }
        }
        
        internal static string OriginalDataSourceName {
            get {
                return ResourceManager.GetString("OriginalDataSourceName", resourceCulture);
            }
        }
        
        internal static string OriginalDbmsName {
            get {
                return ResourceManager.GetString("OriginalDbmsName", resourceCulture);
            }
        }
        
        internal static string Other {
            get {
                return ResourceManager.GetString("Other", resourceCulture);
            }
        }
        
        internal static string OutputDirectory {
            get {
                return ResourceManager.GetString("OutputDirectory", resourceCulture);
            }
        }
        
        internal static string OutputFile {
            get {
                return ResourceManager.GetString("OutputFile", resourceCulture);
            }
        }
        
        internal static string OutputFileCannotBeLeftBlank {
            get {
                return ResourceManager.GetString("OutputFileCannotBeLeftBlank", resourceCulture);
            }
        }
        
        internal static string OutputFileName {
            get {
                return ResourceManager.GetString("OutputFileName", resourceCulture);
            }
        }
        
        internal static string OutputFileNameCannotBeLeftBlank {
            get {
                return ResourceManager.GetString("OutputFileNameCannotBeLeftBlank", resourceCulture);
            }
        }
        
        internal static string OutputFileNameHtml {
            get {
                return ResourceManager.GetString("OutputFileNameHtml", resourceCulture);
            }
        }
        
        internal static string OutputFileNameOptional {
            get {
                return ResourceManager.GetString("OutputFileNameOptional", resourceCulture);
            }
        }
        
        internal static string OutputFolder {
            get {
                return ResourceManager.GetString("OutputFolder", resourceCulture);
            }
        }
        
        internal static string OutputFolderPathCannotBeLeftBlank {
            get {
                return ResourceManager.GetString("OutputFolderPathCannotBeLeftBlank", resourceCulture);
            }
        }
        
        internal static string OutputFormat {
            get {
                return ResourceManager.GetString("OutputFormat", resourceCulture);
            }
        }
        
        internal static string OutputToMultipleFiles {
            get {
                return ResourceManager.GetString("OutputToMultipleFiles", resourceCulture);
            }
        }
        
        internal static string OverallStatus {
            get {
                return ResourceManager.GetString("OverallStatus", resourceCulture);
            }
        }
        
        internal static string OverwriteBlocks {
            get {
                return ResourceManager.GetString("OverwriteBlocks", resourceCulture);
            }
        }
        
        internal static string OverwriteExistingDatabagFilesWithoutWarning {
            get {
                return ResourceManager.GetString("OverwriteExistingDatabagFilesWithoutWarning", resourceCulture);
            }
        }
        
        internal static string OverwriteExistingValues {
            get {
                return ResourceManager.GetString("OverwriteExistingValues", resourceCulture);
            }
        }
        
        internal static string PackageName {
            get {
                return ResourceManager.GetString("PackageName", resourceCulture);
            }
        }
        
        internal static string Pages {
            get {
                return ResourceManager.GetString("Pages", resourceCulture);
            }
        }
        
        internal static string Parameters {
            get {
                return ResourceManager.GetString("Parameters", resourceCulture);
            }
        }
        
        internal static string ParameterSet {
            get {
                return ResourceManager.GetString("ParameterSet", resourceCulture);
            }
        }
        
        internal static string ParameterSet2 {
            get {
                return ResourceManager.GetString("ParameterSet2", resourceCulture);
            }
        }
        
        internal static string ParameterString {
            get {
                return ResourceManager.GetString("ParameterString", resourceCulture);
            }
        }
        
        internal static string ParameterType {
            get {
                return ResourceManager.GetString("ParameterType", resourceCulture);
            }
        }
        
        internal static string ParameterValue {
            get {
                return ResourceManager.GetString("ParameterValue", resourceCulture);
            }
        }
        
        internal static string ParseCommentsLocally {
            get {
                return ResourceManager.GetString("ParseCommentsLocally", resourceCulture);
            }
        }
        
        internal static string ParseCommentsLocally2 {
            get {
                return ResourceManager.GetString("ParseCommentsLocally2", resourceCulture);
            }
        }
        
        internal static string PartiallyMatchedRecords {
            get {
                return ResourceManager.GetString("PartiallyMatchedRecords", resourceCulture);
            }
        }
        
        internal static string Paste {
            get {
                return ResourceManager.GetString("Paste", resourceCulture);
            }
        }
        
        internal static string PasteError {
            get {
                return ResourceManager.GetString("PasteError", resourceCulture);
            }
        }
        
        internal static string PasteToQueryTab {
            get {
                return ResourceManager.GetString("PasteToQueryTab", resourceCulture);
            }
        }
        
        internal static string Path {
            get {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }
        
        internal static string PersistentBlocks {
            get {
                return ResourceManager.GetString("PersistentBlocks", resourceCulture);
            }
        }
        
        internal static string Pipe {
            get {
                return ResourceManager.GetString("Pipe", resourceCulture);
            }
        }
        
        internal static string PleaseCheckAtLeastOneFoundItemBeforeClickingThisBu {
            get {
                return ResourceManager.GetString("PleaseCheckAtLeastOneFoundItemBeforeClickingThisBu", resourceCulture);
            }
        }
        
        internal static string PleaseConnectToBothDatabasesBeforeProceeding {
            get {
                return ResourceManager.GetString("PleaseConnectToBothDatabasesBeforeProceeding", resourceCulture);
            }
        }
        
        internal static string PleaseProvideTheFileNameForAnExistingTemplate {
            get {
                return ResourceManager.GetString("PleaseProvideTheFileNameForAnExistingTemplate", resourceCulture);
            }
        }
        
        internal static string PleaseSelectAFieldBeforeClickingThisButton {
            get {
                return ResourceManager.GetString("PleaseSelectAFieldBeforeClickingThisButton", resourceCulture);
            }
        }
        
        internal static string PleaseSelectAFileTypeBeforeLanchingAnExternalAppli {
            get {
                return ResourceManager.GetString("PleaseSelectAFileTypeBeforeLanchingAnExternalAppli", resourceCulture);
            }
        }
        
        internal static string PleaseSelectAnInputFileBeforeProceeding {
            get {
                return ResourceManager.GetString("PleaseSelectAnInputFileBeforeProceeding", resourceCulture);
            }
        }
        
        internal static string PleaseSelectATableBeforeChoosingThisOption {
            get {
                return ResourceManager.GetString("PleaseSelectATableBeforeChoosingThisOption", resourceCulture);
            }
        }
        
        internal static string PleaseSelectATableBeforeClickingOk {
            get {
                return ResourceManager.GetString("PleaseSelectATableBeforeClickingOk", resourceCulture);
            }
        }
        
        internal static string PleaseSelectATableBeforeClickingThisButton {
            get {
                return ResourceManager.GetString("PleaseSelectATableBeforeClickingThisButton", resourceCulture);
            }
        }
        
        internal static string PleaseSelectATargetTableBeforeProceeding {
            get {
                return ResourceManager.GetString("PleaseSelectATargetTableBeforeProceeding", resourceCulture);
            }
        }
        
        internal static string PleaseSelectAtLeastOneObjectFromTheListBeforeConti {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneObjectFromTheListBeforeConti", resourceCulture);
            }
        }
        
        internal static string PleaseSelectAtLeastOneObjectToExtract {
            get {
                return ResourceManager.GetString("PleaseSelectAtLeastOneObjectToExtract", resourceCulture);
            }
        }
        
        internal static string PleaseSelectTheDesiredAiEngine {
            get {
                return ResourceManager.GetString("PleaseSelectTheDesiredAiEngine", resourceCulture);
            }
        }
        
        internal static string PleaseSpecifyAFilePathForTheTemplate {
            get {
                return ResourceManager.GetString("PleaseSpecifyAFilePathForTheTemplate", resourceCulture);
            }
        }
        
        internal static string PleaseSpecifyAFriendlyNameForThisConnectionString {
            get {
                return ResourceManager.GetString("PleaseSpecifyAFriendlyNameForThisConnectionString", resourceCulture);
            }
        }
        
        internal static string PleaseSpecifyATemplateFile {
            get {
                return ResourceManager.GetString("PleaseSpecifyATemplateFile", resourceCulture);
            }
        }
        
        internal static string PleaseSpecifyATemplateFileName {
            get {
                return ResourceManager.GetString("PleaseSpecifyATemplateFileName", resourceCulture);
            }
        }
        
        internal static string PleaseSpecifyATextFileToImport {
            get {
                return ResourceManager.GetString("PleaseSpecifyATextFileToImport", resourceCulture);
            }
        }
        
        internal static string PleaseSpecifyAValueOrClickCancel {
            get {
                return ResourceManager.GetString("PleaseSpecifyAValueOrClickCancel", resourceCulture);
            }
        }
        
        internal static string PleaseSpecifyTheOutputFileName {
            get {
                return ResourceManager.GetString("PleaseSpecifyTheOutputFileName", resourceCulture);
            }
        }
        
        internal static string PleaseWaitWinsqlIsStillPreparingForAi {
            get {
                return ResourceManager.GetString("PleaseWaitWinsqlIsStillPreparingForAi", resourceCulture);
            }
        }
        
        internal static string PluginAvailable {
            get {
                return ResourceManager.GetString("PluginAvailable", resourceCulture);
            }
        }
        
        internal static string Position {
            get {
                return ResourceManager.GetString("Position", resourceCulture);
            }
        }
        
        internal static string PostTransferScript {
            get {
                return ResourceManager.GetString("PostTransferScript", resourceCulture);
            }
        }
        
        internal static string PreferPluginForDdl {
            get {
                return ResourceManager.GetString("PreferPluginForDdl", resourceCulture);
            }
        }
        
        internal static string Prefix {
            get {
                return ResourceManager.GetString("Prefix", resourceCulture);
            }
        }
        
        internal static string PreparingImport {
            get {
                return ResourceManager.GetString("PreparingImport", resourceCulture);
            }
        }
        
        internal static string PrePostScripts {
            get {
                return ResourceManager.GetString("PrePostScripts", resourceCulture);
            }
        }
        
        internal static string Prerequisites {
            get {
                return ResourceManager.GetString("Prerequisites", resourceCulture);
            }
        }
        
        internal static string PreTransferScript {
            get {
                return ResourceManager.GetString("PreTransferScript", resourceCulture);
            }
        }
        
        internal static string PreviousQueryPage {
            get {
                return ResourceManager.GetString("PreviousQueryPage", resourceCulture);
            }
        }
        
        internal static string PrimaryInformation {
            get {
                return ResourceManager.GetString("PrimaryInformation", resourceCulture);
            }
        }
        
        internal static string PrimaryObjects {
            get {
                return ResourceManager.GetString("PrimaryObjects", resourceCulture);
            }
        }
        
        internal static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }
        
        internal static string PrintCatalog {
            get {
                return ResourceManager.GetString("PrintCatalog", resourceCulture);
            }
        }
        
        internal static string PrintDataContainedInTheActiveGrid {
            get {
                return ResourceManager.GetString("PrintDataContainedInTheActiveGrid", resourceCulture);
            }
        }
        
        internal static string PrintQueryTerminatorAfterEveryRecord {
            get {
                return ResourceManager.GetString("PrintQueryTerminatorAfterEveryRecord", resourceCulture);
            }
        }
        
        internal static string PrintResultGrid {
            get {
                return ResourceManager.GetString("PrintResultGrid", resourceCulture);
            }
        }
        
        internal static string PrintRowsInAlternateColor {
            get {
                return ResourceManager.GetString("PrintRowsInAlternateColor", resourceCulture);
            }
        }
        
        internal static string PrintSqlQuery {
            get {
                return ResourceManager.GetString("PrintSqlQuery", resourceCulture);
            }
        }
        
        internal static string PrintSqlScript {
            get {
                return ResourceManager.GetString("PrintSqlScript", resourceCulture);
            }
        }
        
        internal static string PrintSqlScriptInActiveWindow {
            get {
                return ResourceManager.GetString("PrintSqlScriptInActiveWindow", resourceCulture);
            }
        }
        
        internal static string PrintThemAsIs {
            get {
                return ResourceManager.GetString("PrintThemAsIs", resourceCulture);
            }
        }
        
        internal static string PrintTheSchemaOfThisDatabaseAlongWithRelationshipD {
            get {
                return ResourceManager.GetString("PrintTheSchemaOfThisDatabaseAlongWithRelationshipD", resourceCulture);
            }
        }
        
        internal static string ProcDoesNotExist {
            get {
                return ResourceManager.GetString("ProcDoesNotExist", resourceCulture);
            }
        }
        
        internal static string ProcedureName {
            get {
                return ResourceManager.GetString("ProcedureName", resourceCulture);
            }
        }
        
        internal static string ProcedureScript {
            get {
                return ResourceManager.GetString("ProcedureScript", resourceCulture);
            }
        }
        
        internal static string Proceed {
            get {
                return ResourceManager.GetString("Proceed", resourceCulture);
            }
        }
        
        internal static string Proceed2 {
            get {
                return ResourceManager.GetString("Proceed2", resourceCulture);
            }
        }
        
        internal static string Processing {
            get {
                return ResourceManager.GetString("Processing", resourceCulture);
            }
        }
        
        internal static string Processing2 {
            get {
                return ResourceManager.GetString("Processing2", resourceCulture);
            }
        }
        
        internal static string ProcessingAbortedUponUserSRequest {
            get {
                return ResourceManager.GetString("ProcessingAbortedUponUserSRequest", resourceCulture);
            }
        }
        
        internal static string PublishAsHtml {
            get {
                return ResourceManager.GetString("PublishAsHtml", resourceCulture);
            }
        }
        
        internal static string Query {
            get {
                return ResourceManager.GetString("Query", resourceCulture);
            }
        }
        
        internal static string Query2 {
            get {
                return ResourceManager.GetString("Query2", resourceCulture);
            }
        }
        
        internal static string QueryExecutionCompletedWouldYouLikeToSeeALog {
            get {
                return ResourceManager.GetString("QueryExecutionCompletedWouldYouLikeToSeeALog", resourceCulture);
            }
        }
        
        internal static string QueryFilterForBrowsing {
            get {
                return ResourceManager.GetString("QueryFilterForBrowsing", resourceCulture);
            }
        }
        
        internal static string QueryName {
            get {
                return ResourceManager.GetString("QueryName", resourceCulture);
            }
        }
        
        internal static string QueryParameters {
            get {
                return ResourceManager.GetString("QueryParameters", resourceCulture);
            }
        }
        
        internal static string QueryRanSuccessfully {
            get {
                return ResourceManager.GetString("QueryRanSuccessfully", resourceCulture);
            }
        }
        
        internal static string QueryResults {
            get {
                return ResourceManager.GetString("QueryResults", resourceCulture);
            }
        }
        
        internal static string QueryTerminatedByUser {
            get {
                return ResourceManager.GetString("QueryTerminatedByUser", resourceCulture);
            }
        }
        
        internal static string Radiobutton {
            get {
                return ResourceManager.GetString("Radiobutton", resourceCulture);
            }
        }
        
        internal static string Radiobutton2 {
            get {
                return ResourceManager.GetString("Radiobutton2", resourceCulture);
            }
        }
        
        internal static string Radiobutton3 {
            get {
                return ResourceManager.GetString("Radiobutton3", resourceCulture);
            }
        }
        
        internal static string Radiobutton4 {
            get {
                return ResourceManager.GetString("Radiobutton4", resourceCulture);
            }
        }
        
        internal static string RanAt {
            get {
                return ResourceManager.GetString("RanAt", resourceCulture);
            }
        }
        
        internal static string RanFor {
            get {
                return ResourceManager.GetString("RanFor", resourceCulture);
            }
        }
        
        internal static string RawData {
            get {
                return ResourceManager.GetString("RawData", resourceCulture);
            }
        }
        
        internal static string RDBMSName {
            get {
                return ResourceManager.GetString("RDBMSName", resourceCulture);
            }
        }
        
        internal static string RDBMSversion {
            get {
                return ResourceManager.GetString("RDBMSversion", resourceCulture);
            }
        }
        
        internal static string ReadingMsExcelFilePleaseWait {
            get {
                return ResourceManager.GetString("ReadingMsExcelFilePleaseWait", resourceCulture);
            }
        }
        
        internal static string ReadonlyResultset {
            get {
                return ResourceManager.GetString("ReadonlyResultset", resourceCulture);
            }
        }
        
        internal static string RebuildIndex {
            get {
                return ResourceManager.GetString("RebuildIndex", resourceCulture);
            }
        }
        
        internal static string RecentFiles {
            get {
                return ResourceManager.GetString("RecentFiles", resourceCulture);
            }
        }
        
        internal static string RecipientSEmailAddress {
            get {
                return ResourceManager.GetString("RecipientSEmailAddress", resourceCulture);
            }
        }
        
        internal static string Reconnect {
            get {
                return ResourceManager.GetString("Reconnect", resourceCulture);
            }
        }
        
        internal static string Reconnecting {
            get {
                return ResourceManager.GetString("Reconnecting", resourceCulture);
            }
        }
        
        internal static string ReconnectOnQueryCancel {
            get {
                return ResourceManager.GetString("ReconnectOnQueryCancel", resourceCulture);
            }
        }
        
        internal static string ReconnectOnQueryCancel2 {
            get {
                return ResourceManager.GetString("ReconnectOnQueryCancel2", resourceCulture);
            }
        }
        
        internal static string RecordCountInHistoryTab {
            get {
                return ResourceManager.GetString("RecordCountInHistoryTab", resourceCulture);
            }
        }
        
        internal static string RecordPerPage {
            get {
                return ResourceManager.GetString("RecordPerPage", resourceCulture);
            }
        }
        
        internal static string RecordsFetched {
            get {
                return ResourceManager.GetString("RecordsFetched", resourceCulture);
            }
        }
        
        internal static string RecordsProcessedSoFar {
            get {
                return ResourceManager.GetString("RecordsProcessedSoFar", resourceCulture);
            }
        }
        
        internal static string RecreateIndex {
            get {
                return ResourceManager.GetString("RecreateIndex", resourceCulture);
            }
        }
        
        internal static string ReestablishConnectionIfBroken {
            get {
                return ResourceManager.GetString("ReestablishConnectionIfBroken", resourceCulture);
            }
        }
        
        internal static string ReestablishConnectionIfBroken2 {
            get {
                return ResourceManager.GetString("ReestablishConnectionIfBroken2", resourceCulture);
            }
        }
        
        internal static string ReestablishingDbConnection {
            get {
                return ResourceManager.GetString("ReestablishingDbConnection", resourceCulture);
            }
        }
        
        internal static string RefreshCatalog {
            get {
                return ResourceManager.GetString("RefreshCatalog", resourceCulture);
            }
        }
        
        internal static string RefreshCatalogIfYouDoNotSeeDesiredTableSBelow {
            get {
                return ResourceManager.GetString("RefreshCatalogIfYouDoNotSeeDesiredTableSBelow", resourceCulture);
            }
        }
        
        internal static string RefreshingCatalog {
            get {
                return ResourceManager.GetString("RefreshingCatalog", resourceCulture);
            }
        }
        
        internal static string Register {
            get {
                return ResourceManager.GetString("Register", resourceCulture);
            }
        }
        
        internal static string Registered {
            get {
                return ResourceManager.GetString("Registered", resourceCulture);
            }
        }
        
        internal static string RegisterOdbcDrivers {
            get {
                return ResourceManager.GetString("RegisterOdbcDrivers", resourceCulture);
            }
        }
        
        internal static string RegisterWinsql {
            get {
                return ResourceManager.GetString("RegisterWinsql", resourceCulture);
            }
        }
        
        internal static string RegisterWinsql2 {
            get {
                return ResourceManager.GetString("RegisterWinsql2", resourceCulture);
            }
        }
        
        internal static string RegularExpression {
            get {
                return ResourceManager.GetString("RegularExpression", resourceCulture);
            }
        }
        
        internal static string RelationshipType {
            get {
                return ResourceManager.GetString("RelationshipType", resourceCulture);
            }
        }
        
        internal static string Remarks {
            get {
                return ResourceManager.GetString("Remarks", resourceCulture);
            }
        }
        
        internal static string RememberPassword {
            get {
                return ResourceManager.GetString("RememberPassword", resourceCulture);
            }
        }
        
        internal static string RemoteComments {
            get {
                return ResourceManager.GetString("RemoteComments", resourceCulture);
            }
        }
        
        internal static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        internal static string Replace {
            get {
                return ResourceManager.GetString("Replace", resourceCulture);
            }
        }
        
        internal static string ReplaceANewLineWithCharCharFunctions {
            get {
                return ResourceManager.GetString("ReplaceANewLineWithCharCharFunctions", resourceCulture);
            }
        }
        
        internal static string ReplaceNullValuesWithTheStringNull {
            get {
                return ResourceManager.GetString("ReplaceNullValuesWithTheStringNull", resourceCulture);
            }
        }
        
        internal static string ReplaceWith {
            get {
                return ResourceManager.GetString("ReplaceWith", resourceCulture);
            }
        }
        
        internal static string ReportFileName {
            get {
                return ResourceManager.GetString("ReportFileName", resourceCulture);
            }
        }
        
        internal static string ReportFormat {
            get {
                return ResourceManager.GetString("ReportFormat", resourceCulture);
            }
        }
        
        internal static string ReportGeneratedOn {
            get {
                return ResourceManager.GetString("ReportGeneratedOn", resourceCulture);
            }
        }
        
        internal static string ReportOptions {
            get {
                return ResourceManager.GetString("ReportOptions", resourceCulture);
            }
        }
        
        internal static string ReportTitle {
            get {
                return ResourceManager.GetString("ReportTitle", resourceCulture);
            }
        }
        
        internal static string ReportWillBeCreatedAsHtmlFiles {
            get {
                return ResourceManager.GetString("ReportWillBeCreatedAsHtmlFiles", resourceCulture);
            }
        }
        
        internal static string RequiredTable {
            get {
                return ResourceManager.GetString("RequiredTable", resourceCulture);
            }
        }
        
        internal static string Restore {
            get {
                return ResourceManager.GetString("Restore", resourceCulture);
            }
        }
        
        internal static string Restore2 {
            get {
                return ResourceManager.GetString("Restore2", resourceCulture);
            }
        }
        
        internal static string RestoreEveryObjectInTheDatabase {
            get {
                return ResourceManager.GetString("RestoreEveryObjectInTheDatabase", resourceCulture);
            }
        }
        
        internal static string RestoreOptions {
            get {
                return ResourceManager.GetString("RestoreOptions", resourceCulture);
            }
        }
        
        internal static string RestoreProcedures {
            get {
                return ResourceManager.GetString("RestoreProcedures", resourceCulture);
            }
        }
        
        internal static string RestoreStatus {
            get {
                return ResourceManager.GetString("RestoreStatus", resourceCulture);
            }
        }
        
        internal static string RestoreTables {
            get {
                return ResourceManager.GetString("RestoreTables", resourceCulture);
            }
        }
        
        internal static string RestoreTriggers {
            get {
                return ResourceManager.GetString("RestoreTriggers", resourceCulture);
            }
        }
        
        internal static string RestoreViews {
            get {
                return ResourceManager.GetString("RestoreViews", resourceCulture);
            }
        }
        
        internal static string RestoringHistory {
            get {
                return ResourceManager.GetString("RestoringHistory", resourceCulture);
            }
        }
        
        internal static string Result {
            get {
                return ResourceManager.GetString("Result", resourceCulture);
            }
        }
        
        internal static string Results {
            get {
                return ResourceManager.GetString("Results", resourceCulture);
            }
        }
        
        internal static string ResultsetFonts {
            get {
                return ResourceManager.GetString("ResultsetFonts", resourceCulture);
            }
        }
        
        internal static string ResultsTruncatedByUser {
            get {
                return ResourceManager.GetString("ResultsTruncatedByUser", resourceCulture);
            }
        }
        
        internal static string RetrievingDataPleaseWait {
            get {
                return ResourceManager.GetString("RetrievingDataPleaseWait", resourceCulture);
            }
        }
        
        internal static string Return {
            get {
                return ResourceManager.GetString("Return", resourceCulture);
            }
        }
        
        internal static string Richmessageform {
            get {
                return ResourceManager.GetString("Richmessageform", resourceCulture);
            }
        }
        
        internal static string RichText {
            get {
                return ResourceManager.GetString("RichText", resourceCulture);
            }
        }
        
        internal static string RichTextFormat {
            get {
                return ResourceManager.GetString("RichTextFormat", resourceCulture);
            }
        }
        
        internal static string RightAlignNumericValues {
            get {
                return ResourceManager.GetString("RightAlignNumericValues", resourceCulture);
            }
        }
        
        internal static string RightAlignNumericValues2 {
            get {
                return ResourceManager.GetString("RightAlignNumericValues2", resourceCulture);
            }
        }
        
        internal static string RightClickToSelectMultipleTables {
            get {
                return ResourceManager.GetString("RightClickToSelectMultipleTables", resourceCulture);
            }
        }
        
        internal static string RollbackTransaction {
            get {
                return ResourceManager.GetString("RollbackTransaction", resourceCulture);
            }
        }
        
        internal static string Rows {
            get {
                return ResourceManager.GetString("Rows", resourceCulture);
            }
        }
        
        internal static string RowsAffected {
            get {
                return ResourceManager.GetString("RowsAffected", resourceCulture);
            }
        }
        
        internal static string Run {
            get {
                return ResourceManager.GetString("Run", resourceCulture);
            }
        }
        
        internal static string RunAndOrSaveTemplate {
            get {
                return ResourceManager.GetString("RunAndOrSaveTemplate", resourceCulture);
            }
        }
        
        internal static string RunComparisonWithRespectToBothDatabases {
            get {
                return ResourceManager.GetString("RunComparisonWithRespectToBothDatabases", resourceCulture);
            }
        }
        
        internal static string RunDataDiffWizard {
            get {
                return ResourceManager.GetString("RunDataDiffWizard", resourceCulture);
            }
        }
        
        internal static string RunDataExportWizard {
            get {
                return ResourceManager.GetString("RunDataExportWizard", resourceCulture);
            }
        }
        
        internal static string RunEXportTemplate {
            get {
                return ResourceManager.GetString("RunEXportTemplate", resourceCulture);
            }
        }
        
        internal static string RunExportToCsv {
            get {
                return ResourceManager.GetString("RunExportToCsv", resourceCulture);
            }
        }
        
        internal static string RunExportToPipeDelimited {
            get {
                return ResourceManager.GetString("RunExportToPipeDelimited", resourceCulture);
            }
        }
        
        internal static string RunHtmlExportWizard {
            get {
                return ResourceManager.GetString("RunHtmlExportWizard", resourceCulture);
            }
        }
        
        internal static string Runner {
            get {
                return ResourceManager.GetString("Runner", resourceCulture);
            }
        }
        
        internal static string RunNewlyCreatedExecutable {
            get {
                return ResourceManager.GetString("RunNewlyCreatedExecutable", resourceCulture);
            }
        }
        
        internal static string RunNow {
            get {
                return ResourceManager.GetString("RunNow", resourceCulture);
            }
        }
        
        internal static string RunOfflineBackup {
            get {
                return ResourceManager.GetString("RunOfflineBackup", resourceCulture);
            }
        }
        
        internal static string RunOnly {
            get {
                return ResourceManager.GetString("RunOnly", resourceCulture);
            }
        }
        
        internal static string RunProcedure {
            get {
                return ResourceManager.GetString("RunProcedure", resourceCulture);
            }
        }
        
        internal static string RunQuery {
            get {
                return ResourceManager.GetString("RunQuery", resourceCulture);
            }
        }
        
        internal static string RunQueryConfirmation {
            get {
                return ResourceManager.GetString("RunQueryConfirmation", resourceCulture);
            }
        }
        
        internal static string RunQueryInForm {
            get {
                return ResourceManager.GetString("RunQueryInForm", resourceCulture);
            }
        }
        
        internal static string RunQueryInGrid {
            get {
                return ResourceManager.GetString("RunQueryInGrid", resourceCulture);
            }
        }
        
        internal static string RunQueryInText {
            get {
                return ResourceManager.GetString("RunQueryInText", resourceCulture);
            }
        }
        
        internal static string RunReportAndSaveTemplate {
            get {
                return ResourceManager.GetString("RunReportAndSaveTemplate", resourceCulture);
            }
        }
        
        internal static string RunReportDoNotSave {
            get {
                return ResourceManager.GetString("RunReportDoNotSave", resourceCulture);
            }
        }
        
        internal static string RunSave {
            get {
                return ResourceManager.GetString("RunSave", resourceCulture);
            }
        }
        
        internal static string RunSchemaDiffWizard {
            get {
                return ResourceManager.GetString("RunSchemaDiffWizard", resourceCulture);
            }
        }
        
        internal static string RunSelectedQuery {
            get {
                return ResourceManager.GetString("RunSelectedQuery", resourceCulture);
            }
        }
        
        internal static string RunSqlScript {
            get {
                return ResourceManager.GetString("RunSqlScript", resourceCulture);
            }
        }
        
        internal static string RunTextImportWizard {
            get {
                return ResourceManager.GetString("RunTextImportWizard", resourceCulture);
            }
        }
        
        internal static string RunTheComparisonReportAndSaveTheTemplateSoICanUseI {
            get {
                return ResourceManager.GetString("RunTheComparisonReportAndSaveTheTemplateSoICanUseI", resourceCulture);
            }
        }
        
        internal static string RunTheTransferRoutineAndSaveTheTemplateSoICanUseIt {
            get {
                return ResourceManager.GetString("RunTheTransferRoutineAndSaveTheTemplateSoICanUseIt", resourceCulture);
            }
        }
        
        internal static string SampleCode {
            get {
                return ResourceManager.GetString("SampleCode", resourceCulture);
            }
        }
        
        internal static string SampleDataFromFile {
            get {
                return ResourceManager.GetString("SampleDataFromFile", resourceCulture);
            }
        }
        
        internal static string SampleText {
            get {
                return ResourceManager.GetString("SampleText", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string SaveAs {
            get {
                return ResourceManager.GetString("SaveAs", resourceCulture);
            }
        }
        
        internal static string SaveChat {
            get {
                return ResourceManager.GetString("SaveChat", resourceCulture);
            }
        }
        
        internal static string SaveColumnsToFiles {
            get {
                return ResourceManager.GetString("SaveColumnsToFiles", resourceCulture);
            }
        }
        
        internal static string SavedGrid {
            get {
                return ResourceManager.GetString("SavedGrid", resourceCulture);
            }
        }
        
        internal static string SavedGrids {
            get {
                return ResourceManager.GetString("SavedGrids", resourceCulture);
            }
        }
        
        internal static string SaveEntireColumn {
            get {
                return ResourceManager.GetString("SaveEntireColumn", resourceCulture);
            }
        }
        
        internal static string SaveFiles {
            get {
                return ResourceManager.GetString("SaveFiles", resourceCulture);
            }
        }
        
        internal static string SaveGrid {
            get {
                return ResourceManager.GetString("SaveGrid", resourceCulture);
            }
        }
        
        internal static string SaveNamedQuery {
            get {
                return ResourceManager.GetString("SaveNamedQuery", resourceCulture);
            }
        }
        
        internal static string SaveNamedQuery2 {
            get {
                return ResourceManager.GetString("SaveNamedQuery2", resourceCulture);
            }
        }
        
        internal static string SaveOnly {
            get {
                return ResourceManager.GetString("SaveOnly", resourceCulture);
            }
        }
        
        internal static string SaveTheseSettingsToATemplateFileForFutureUse {
            get {
                return ResourceManager.GetString("SaveTheseSettingsToATemplateFileForFutureUse", resourceCulture);
            }
        }
        
        internal static string SaveToExecutable {
            get {
                return ResourceManager.GetString("SaveToExecutable", resourceCulture);
            }
        }
        
        internal static string SaveWorkbook {
            get {
                return ResourceManager.GetString("SaveWorkbook", resourceCulture);
            }
        }
        
        internal static string SaveWorkbookAs {
            get {
                return ResourceManager.GetString("SaveWorkbookAs", resourceCulture);
            }
        }
        
        internal static string SavingDataForOneColumn {
            get {
                return ResourceManager.GetString("SavingDataForOneColumn", resourceCulture);
            }
        }
        
        internal static string SavingDataPleaseWait {
            get {
                return ResourceManager.GetString("SavingDataPleaseWait", resourceCulture);
            }
        }
        
        internal static string SavingSessions {
            get {
                return ResourceManager.GetString("SavingSessions", resourceCulture);
            }
        }
        
        internal static string ScheduleDetails {
            get {
                return ResourceManager.GetString("ScheduleDetails", resourceCulture);
            }
        }
        
        internal static string ScheduleR {
            get {
                return ResourceManager.GetString("ScheduleR", resourceCulture);
            }
        }
        
        internal static string SchemaDiff {
            get {
                return ResourceManager.GetString("SchemaDiff", resourceCulture);
            }
        }
        
        internal static string SchemaDiffTemplateFileName {
            get {
                return ResourceManager.GetString("SchemaDiffTemplateFileName", resourceCulture);
            }
        }
        
        internal static string SchemaDiffWizard {
            get {
                return ResourceManager.GetString("SchemaDiffWizard", resourceCulture);
            }
        }
        
        internal static string SchemaName {
            get {
                return ResourceManager.GetString("SchemaName", resourceCulture);
            }
        }
        
        internal static string SchemaPrivacy {
            get {
                return ResourceManager.GetString("SchemaPrivacy", resourceCulture);
            }
        }
        
        internal static string ScreenRefreshRate {
            get {
                return ResourceManager.GetString("ScreenRefreshRate", resourceCulture);
            }
        }
        
        internal static string ScriptFileNameContainingTheSqlYouWishToRun {
            get {
                return ResourceManager.GetString("ScriptFileNameContainingTheSqlYouWishToRun", resourceCulture);
            }
        }
        
        internal static string ScriptForNewTable {
            get {
                return ResourceManager.GetString("ScriptForNewTable", resourceCulture);
            }
        }
        
        internal static string ScriptingOptions {
            get {
                return ResourceManager.GetString("ScriptingOptions", resourceCulture);
            }
        }
        
        internal static string ScriptingWizard {
            get {
                return ResourceManager.GetString("ScriptingWizard", resourceCulture);
            }
        }
        
        internal static string ScriptingWizard2 {
            get {
                return ResourceManager.GetString("ScriptingWizard2", resourceCulture);
            }
        }
        
        internal static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        internal static string SearchCriteria {
            get {
                return ResourceManager.GetString("SearchCriteria", resourceCulture);
            }
        }
        
        internal static string SearchEveryColumn {
            get {
                return ResourceManager.GetString("SearchEveryColumn", resourceCulture);
            }
        }
        
        internal static string SearchResults {
            get {
                return ResourceManager.GetString("SearchResults", resourceCulture);
            }
        }
        
        internal static string SearchString {
            get {
                return ResourceManager.GetString("SearchString", resourceCulture);
            }
        }
        
        internal static string SecondaryFieldName {
            get {
                return ResourceManager.GetString("SecondaryFieldName", resourceCulture);
            }
        }
        
        internal static string SecondaryTableName {
            get {
                return ResourceManager.GetString("SecondaryTableName", resourceCulture);
            }
        }
        
        internal static string SecondDatabase {
            get {
                return ResourceManager.GetString("SecondDatabase", resourceCulture);
            }
        }
        
        internal static string Security {
            get {
                return ResourceManager.GetString("Security", resourceCulture);
            }
        }
        
        internal static string Security2 {
            get {
                return ResourceManager.GetString("Security2", resourceCulture);
            }
        }
        
        internal static string SelectABackupFileAndClickNext {
            get {
                return ResourceManager.GetString("SelectABackupFileAndClickNext", resourceCulture);
            }
        }
        
        internal static string SelectACompleteRowInGrid {
            get {
                return ResourceManager.GetString("SelectACompleteRowInGrid", resourceCulture);
            }
        }
        
        internal static string SelectACompleteRowInGrid2 {
            get {
                return ResourceManager.GetString("SelectACompleteRowInGrid2", resourceCulture);
            }
        }
        
        internal static string SelectADesiredApplicationFromTheListBelow {
            get {
                return ResourceManager.GetString("SelectADesiredApplicationFromTheListBelow", resourceCulture);
            }
        }
        
        internal static string SelectAFolder {
            get {
                return ResourceManager.GetString("SelectAFolder", resourceCulture);
            }
        }
        
        internal static string SelectAll {
            get {
                return ResourceManager.GetString("SelectAll", resourceCulture);
            }
        }
        
        internal static string SelectAMenuItemFromThe {
            get {
                return ResourceManager.GetString("SelectAMenuItemFromThe", resourceCulture);
            }
        }
        
        internal static string SelectAMenuItemFromTheRightAndTypeAShortcutForExam {
            get {
                return ResourceManager.GetString("SelectAMenuItemFromTheRightAndTypeAShortcutForExam", resourceCulture);
            }
        }
        
        internal static string SelectAPk {
            get {
                return ResourceManager.GetString("SelectAPk", resourceCulture);
            }
        }
        
        internal static string SelectAPrimaryKey {
            get {
                return ResourceManager.GetString("SelectAPrimaryKey", resourceCulture);
            }
        }
        
        internal static string SelectATableToUpdateThisValue {
            get {
                return ResourceManager.GetString("SelectATableToUpdateThisValue", resourceCulture);
            }
        }
        
        internal static string SelectDatabaseConnections {
            get {
                return ResourceManager.GetString("SelectDatabaseConnections", resourceCulture);
            }
        }
        
        internal static string SelectDesiredTables {
            get {
                return ResourceManager.GetString("SelectDesiredTables", resourceCulture);
            }
        }
        
        internal static string SelectedTable {
            get {
                return ResourceManager.GetString("SelectedTable", resourceCulture);
            }
        }
        
        internal static string SelectionCriteria {
            get {
                return ResourceManager.GetString("SelectionCriteria", resourceCulture);
            }
        }
        
        internal static string SelectObjectsYouWishToCompare {
            get {
                return ResourceManager.GetString("SelectObjectsYouWishToCompare", resourceCulture);
            }
        }
        
        internal static string SelectSqlFilesToExecute {
            get {
                return ResourceManager.GetString("SelectSqlFilesToExecute", resourceCulture);
            }
        }
        
        internal static string SelectStatement {
            get {
                return ResourceManager.GetString("SelectStatement", resourceCulture);
            }
        }
        
        internal static string SelectTable {
            get {
                return ResourceManager.GetString("SelectTable", resourceCulture);
            }
        }
        
        internal static string SelectTargetTable {
            get {
                return ResourceManager.GetString("SelectTargetTable", resourceCulture);
            }
        }
        
        internal static string SelectTheDriversYouWishToInstallOrRemoteAndClickTh {
            get {
                return ResourceManager.GetString("SelectTheDriversYouWishToInstallOrRemoteAndClickTh", resourceCulture);
            }
        }
        
        internal static string SelectTheTablesYouNeedToExportAsInsertIntoScriptsE {
            get {
                return ResourceManager.GetString("SelectTheTablesYouNeedToExportAsInsertIntoScriptsE", resourceCulture);
            }
        }
        
        internal static string SelectTheTypeOfObjectsYouWishToSearch {
            get {
                return ResourceManager.GetString("SelectTheTypeOfObjectsYouWishToSearch", resourceCulture);
            }
        }
        
        internal static string Semicolon {
            get {
                return ResourceManager.GetString("Semicolon", resourceCulture);
            }
        }
        
        internal static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }
        
        internal static string SendEmailIfTaskFailsToRun {
            get {
                return ResourceManager.GetString("SendEmailIfTaskFailsToRun", resourceCulture);
            }
        }
        
        internal static string SendEmailIfTheTaskRunsSuccessfully {
            get {
                return ResourceManager.GetString("SendEmailIfTheTaskRunsSuccessfully", resourceCulture);
            }
        }
        
        internal static string SendEmailRegardlessOfTheResults {
            get {
                return ResourceManager.GetString("SendEmailRegardlessOfTheResults", resourceCulture);
            }
        }
        
        internal static string SenderEmail {
            get {
                return ResourceManager.GetString("SenderEmail", resourceCulture);
            }
        }
        
        internal static string SenderEmail2 {
            get {
                return ResourceManager.GetString("SenderEmail2", resourceCulture);
            }
        }
        
        internal static string SenderName {
            get {
                return ResourceManager.GetString("SenderName", resourceCulture);
            }
        }
        
        internal static string SenderName2 {
            get {
                return ResourceManager.GetString("SenderName2", resourceCulture);
            }
        }
        
        internal static string SenderName3 {
            get {
                return ResourceManager.GetString("SenderName3", resourceCulture);
            }
        }
        
        internal static string SenderSEmailAddress {
            get {
                return ResourceManager.GetString("SenderSEmailAddress", resourceCulture);
            }
        }
        
        internal static string Shortcut {
            get {
                return ResourceManager.GetString("Shortcut", resourceCulture);
            }
        }
        
        internal static string ShortcutCannotBeBlank {
            get {
                return ResourceManager.GetString("ShortcutCannotBeBlank", resourceCulture);
            }
        }
        
        internal static string ShortCutName {
            get {
                return ResourceManager.GetString("ShortCutName", resourceCulture);
            }
        }
        
        internal static string ShortCutWasInUseBy {
            get {
                return ResourceManager.GetString("ShortCutWasInUseBy", resourceCulture);
            }
        }
        
        internal static string ShowAiTab {
            get {
                return ResourceManager.GetString("ShowAiTab", resourceCulture);
            }
        }
        
        internal static string ShowCreateTableStatement {
            get {
                return ResourceManager.GetString("ShowCreateTableStatement", resourceCulture);
            }
        }
        
        internal static string ShowDdlIfDoesnTMatch {
            get {
                return ResourceManager.GetString("ShowDdlIfDoesnTMatch", resourceCulture);
            }
        }
        
        internal static string ShowGuitter {
            get {
                return ResourceManager.GetString("ShowGuitter", resourceCulture);
            }
        }
        
        internal static string ShowNativeSql {
            get {
                return ResourceManager.GetString("ShowNativeSql", resourceCulture);
            }
        }
        
        internal static string ShowPreview {
            get {
                return ResourceManager.GetString("ShowPreview", resourceCulture);
            }
        }
        
        internal static string ShowWarningMessages {
            get {
                return ResourceManager.GetString("ShowWarningMessages", resourceCulture);
            }
        }
        
        internal static string ShowWarningMessages2 {
            get {
                return ResourceManager.GetString("ShowWarningMessages2", resourceCulture);
            }
        }
        
        internal static string Size {
            get {
                return ResourceManager.GetString("Size", resourceCulture);
            }
        }
        
        internal static string SmartTab {
            get {
                return ResourceManager.GetString("SmartTab", resourceCulture);
            }
        }
        
        internal static string SmtpPassword {
            get {
                return ResourceManager.GetString("SmtpPassword", resourceCulture);
            }
        }
        
        internal static string SmtpPort {
            get {
                return ResourceManager.GetString("SmtpPort", resourceCulture);
            }
        }
        
        internal static string SmtpServerHost {
            get {
                return ResourceManager.GetString("SmtpServerHost", resourceCulture);
            }
        }
        
        internal static string SmtpServerHost2 {
            get {
                return ResourceManager.GetString("SmtpServerHost2", resourceCulture);
            }
        }
        
        internal static string SmtpUser {
            get {
                return ResourceManager.GetString("SmtpUser", resourceCulture);
            }
        }
        
        internal static string SmtpUser2 {
            get {
                return ResourceManager.GetString("SmtpUser2", resourceCulture);
            }
        }
        
        internal static string SourceFields {
            get {
                return ResourceManager.GetString("SourceFields", resourceCulture);
            }
        }
        
        internal static string SourceFile {
            get {
                return ResourceManager.GetString("SourceFile", resourceCulture);
            }
        }
        
        internal static string SourceRdbms {
            get {
                return ResourceManager.GetString("SourceRdbms", resourceCulture);
            }
        }
        
        internal static string SourceTableName {
            get {
                return ResourceManager.GetString("SourceTableName", resourceCulture);
            }
        }
        
        internal static string Space {
            get {
                return ResourceManager.GetString("Space", resourceCulture);
            }
        }
        
        internal static string SpanReportsToMultipleFiles {
            get {
                return ResourceManager.GetString("SpanReportsToMultipleFiles", resourceCulture);
            }
        }
        
        internal static string SpecifyAConnectionString {
            get {
                return ResourceManager.GetString("SpecifyAConnectionString", resourceCulture);
            }
        }
        
        internal static string SpecifyATargetFolderBeforeProceeding {
            get {
                return ResourceManager.GetString("SpecifyATargetFolderBeforeProceeding", resourceCulture);
            }
        }
        
        internal static string SpecifyScriptsToRunBeforeAndAfterDataTransfer {
            get {
                return ResourceManager.GetString("SpecifyScriptsToRunBeforeAndAfterDataTransfer", resourceCulture);
            }
        }
        
        internal static string SqlCode {
            get {
                return ResourceManager.GetString("SqlCode", resourceCulture);
            }
        }
        
        internal static string SqlCodeWizard {
            get {
                return ResourceManager.GetString("SqlCodeWizard", resourceCulture);
            }
        }
        
        internal static string SqlEditor {
            get {
                return ResourceManager.GetString("SqlEditor", resourceCulture);
            }
        }
        
        internal static string Sqlscriptform {
            get {
                return ResourceManager.GetString("Sqlscriptform", resourceCulture);
            }
        }
        
        internal static string Sqlstr {
            get {
                return ResourceManager.GetString("Sqlstr", resourceCulture);
            }
        }
        
        internal static string SqlSyntax {
            get {
                return ResourceManager.GetString("SqlSyntax", resourceCulture);
            }
        }
        
        internal static string SqlWizard {
            get {
                return ResourceManager.GetString("SqlWizard", resourceCulture);
            }
        }
        
        internal static string SqlWizard2 {
            get {
                return ResourceManager.GetString("SqlWizard2", resourceCulture);
            }
        }
        
        internal static string Sqlwizardtable {
            get {
                return ResourceManager.GetString("Sqlwizardtable", resourceCulture);
            }
        }
        
        internal static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        internal static string StartsWith {
            get {
                return ResourceManager.GetString("StartsWith", resourceCulture);
            }
        }
        
        internal static string StaticExecutable {
            get {
                return ResourceManager.GetString("StaticExecutable", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        internal static string StatusConnected {
            get {
                return ResourceManager.GetString("StatusConnected", resourceCulture);
            }
        }
        
        internal static string StatusExecuting {
            get {
                return ResourceManager.GetString("StatusExecuting", resourceCulture);
            }
        }
        
        internal static string StatusNotConnected {
            get {
                return ResourceManager.GetString("StatusNotConnected", resourceCulture);
            }
        }
        
        internal static string StatusReady {
            get {
                return ResourceManager.GetString("StatusReady", resourceCulture);
            }
        }
        
        internal static string StatusRowsAffected {
            get {
                return ResourceManager.GetString("StatusRowsAffected", resourceCulture);
            }
        }
        
        internal static string StatusRowsReturned {
            get {
                return ResourceManager.GetString("StatusRowsReturned", resourceCulture);
            }
        }
        
        internal static string Statusstrip {
            get {
                return ResourceManager.GetString("Statusstrip", resourceCulture);
            }
        }
        
        internal static string Statuswindow {
            get {
                return ResourceManager.GetString("Statuswindow", resourceCulture);
            }
        }
        
        internal static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        internal static string Stop3 {
            get {
                return ResourceManager.GetString("Stop3", resourceCulture);
            }
        }
        
        internal static string StopRunningQuery {
            get {
                return ResourceManager.GetString("StopRunningQuery", resourceCulture);
            }
        }
        
        internal static string StoredProcedureRanSuccessfullyItDidNotReturnAnyRes {
            get {
                return ResourceManager.GetString("StoredProcedureRanSuccessfullyItDidNotReturnAnyRes", resourceCulture);
            }
        }
        
        internal static string StoredProcedures {
            get {
                return ResourceManager.GetString("StoredProcedures", resourceCulture);
            }
        }
        
        internal static string StoredProcedureWizard {
            get {
                return ResourceManager.GetString("StoredProcedureWizard", resourceCulture);
            }
        }
        
        internal static string StoredProcName {
            get {
                return ResourceManager.GetString("StoredProcName", resourceCulture);
            }
        }
        
        internal static string StoredProcsSkippedByUser {
            get {
                return ResourceManager.GetString("StoredProcsSkippedByUser", resourceCulture);
            }
        }
        
        internal static string Storedprocwiz {
            get {
                return ResourceManager.GetString("Storedprocwiz", resourceCulture);
            }
        }
        
        internal static string StringValue {
            get {
                return ResourceManager.GetString("StringValue", resourceCulture);
            }
        }
        
        internal static string StringValue2 {
            get {
                return ResourceManager.GetString("StringValue2", resourceCulture);
            }
        }
        
        internal static string StringValue3 {
            get {
                return ResourceManager.GetString("StringValue3", resourceCulture);
            }
        }
        
        internal static string StringValue4 {
            get {
                return ResourceManager.GetString("StringValue4", resourceCulture);
            }
        }
        
        internal static string StringValue5 {
            get {
                return ResourceManager.GetString("StringValue5", resourceCulture);
            }
        }
        
        internal static string StringValue6 {
            get {
                return ResourceManager.GetString("StringValue6", resourceCulture);
            }
        }
        
        internal static string StringValue7 {
            get {
                return ResourceManager.GetString("StringValue7", resourceCulture);
            }
        }
        
        internal static string StyleSheet {
            get {
                return ResourceManager.GetString("StyleSheet", resourceCulture);
            }
        }
        
        internal static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        internal static string SuccessCount {
            get {
                return ResourceManager.GetString("SuccessCount", resourceCulture);
            }
        }
        
        internal static string Suffix {
            get {
                return ResourceManager.GetString("Suffix", resourceCulture);
            }
        }
        
        internal static string SuggestedCTS {
            get {
                return ResourceManager.GetString("SuggestedCTS", resourceCulture);
            }
        }
        
        internal static string SuggestedCVS {
            get {
                return ResourceManager.GetString("SuggestedCVS", resourceCulture);
            }
        }
        
        internal static string Summary {
            get {
                return ResourceManager.GetString("Summary", resourceCulture);
            }
        }
        
        internal static string Support {
            get {
                return ResourceManager.GetString("Support", resourceCulture);
            }
        }
        
        internal static string SupportedDataTypes {
            get {
                return ResourceManager.GetString("SupportedDataTypes", resourceCulture);
            }
        }
        
        internal static string SupportedOdbcVersion {
            get {
                return ResourceManager.GetString("SupportedOdbcVersion", resourceCulture);
            }
        }
        
        internal static string SupportValderexCom {
            get {
                return ResourceManager.GetString("SupportValderexCom", resourceCulture);
            }
        }
        
        internal static string SwitchToClassicView {
            get {
                return ResourceManager.GetString("SwitchToClassicView", resourceCulture);
            }
        }
        
        internal static string SwitchToIntegratedView {
            get {
                return ResourceManager.GetString("SwitchToIntegratedView", resourceCulture);
            }
        }
        
        internal static string SwitchView {
            get {
                return ResourceManager.GetString("SwitchView", resourceCulture);
            }
        }
        
        internal static string Tab {
            get {
                return ResourceManager.GetString("Tab", resourceCulture);
            }
        }
        
        internal static string TabDelimited {
            get {
                return ResourceManager.GetString("TabDelimited", resourceCulture);
            }
        }
        
        internal static string TableDesign {
            get {
                return ResourceManager.GetString("TableDesign", resourceCulture);
            }
        }
        
        internal static string TableDoesNotExist {
            get {
                return ResourceManager.GetString("TableDoesNotExist", resourceCulture);
            }
        }
        
        internal static string TableName {
            get {
                return ResourceManager.GetString("TableName", resourceCulture);
            }
        }
        
        internal static string TableNameIsMissingPleaseSpecifyTheTargetTableName {
            get {
                return ResourceManager.GetString("TableNameIsMissingPleaseSpecifyTheTargetTableName", resourceCulture);
            }
        }
        
        internal static string TableNames {
            get {
                return ResourceManager.GetString("TableNames", resourceCulture);
            }
        }
        
        internal static string Tables {
            get {
                return ResourceManager.GetString("Tables", resourceCulture);
            }
        }
        
        internal static string TablesAnalyzed {
            get {
                return ResourceManager.GetString("TablesAnalyzed", resourceCulture);
            }
        }
        
        internal static string TableViewSelector {
            get {
                return ResourceManager.GetString("TableViewSelector", resourceCulture);
            }
        }
        
        internal static string Tabpage {
            get {
                return ResourceManager.GetString("Tabpage", resourceCulture);
            }
        }
        
        internal static string Tabpage2 {
            get {
                return ResourceManager.GetString("Tabpage2", resourceCulture);
            }
        }
        
        internal static string TabStops {
            get {
                return ResourceManager.GetString("TabStops", resourceCulture);
            }
        }
        
        internal static string Tabular {
            get {
                return ResourceManager.GetString("Tabular", resourceCulture);
            }
        }
        
        internal static string TargetFields {
            get {
                return ResourceManager.GetString("TargetFields", resourceCulture);
            }
        }
        
        internal static string TargetFileExistsWouldYouLikeToOverwriteIt {
            get {
                return ResourceManager.GetString("TargetFileExistsWouldYouLikeToOverwriteIt", resourceCulture);
            }
        }
        
        internal static string TargetFileName {
            get {
                return ResourceManager.GetString("TargetFileName", resourceCulture);
            }
        }
        
        internal static string TargetFolder {
            get {
                return ResourceManager.GetString("TargetFolder", resourceCulture);
            }
        }
        
        internal static string TargetRdbms {
            get {
                return ResourceManager.GetString("TargetRdbms", resourceCulture);
            }
        }
        
        internal static string TargetTable {
            get {
                return ResourceManager.GetString("TargetTable", resourceCulture);
            }
        }
        
        internal static string TargetTableName {
            get {
                return ResourceManager.GetString("TargetTableName", resourceCulture);
            }
        }
        
        internal static string TargetTableSelection {
            get {
                return ResourceManager.GetString("TargetTableSelection", resourceCulture);
            }
        }
        
        internal static string TargetTextFileNameOrPathCannotBeLeftBlank {
            get {
                return ResourceManager.GetString("TargetTextFileNameOrPathCannotBeLeftBlank", resourceCulture);
            }
        }
        
        internal static string TaskName {
            get {
                return ResourceManager.GetString("TaskName", resourceCulture);
            }
        }
        
        internal static string TaskNameCannotBeLeftBlank {
            get {
                return ResourceManager.GetString("TaskNameCannotBeLeftBlank", resourceCulture);
            }
        }
        
        internal static string TaskType {
            get {
                return ResourceManager.GetString("TaskType", resourceCulture);
            }
        }
        
        internal static string Tbfinish {
            get {
                return ResourceManager.GetString("Tbfinish", resourceCulture);
            }
        }
        
        internal static string Tbfirst {
            get {
                return ResourceManager.GetString("Tbfirst", resourceCulture);
            }
        }
        
        internal static string Tbsecond {
            get {
                return ResourceManager.GetString("Tbsecond", resourceCulture);
            }
        }
        
        internal static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        
        internal static string TemplateCode {
            get {
                return ResourceManager.GetString("TemplateCode", resourceCulture);
            }
        }
        
        internal static string TemplateCodeCannotBeBlank {
            get {
                return ResourceManager.GetString("TemplateCodeCannotBeBlank", resourceCulture);
            }
        }
        
        internal static string TemplateFile {
            get {
                return ResourceManager.GetString("TemplateFile", resourceCulture);
            }
        }
        
        internal static string TemplateFile2 {
            get {
                return ResourceManager.GetString("TemplateFile2", resourceCulture);
            }
        }
        
        internal static string TemplateFile3 {
            get {
                return ResourceManager.GetString("TemplateFile3", resourceCulture);
            }
        }
        
        internal static string TemplateFileExistsWouldYouLikeToOverwriteIt {
            get {
                return ResourceManager.GetString("TemplateFileExistsWouldYouLikeToOverwriteIt", resourceCulture);
            }
        }
        
        internal static string TemplateFileNameNotFoundPleaseSelectADifferentFile {
            get {
                return ResourceManager.GetString("TemplateFileNameNotFoundPleaseSelectADifferentFile", resourceCulture);
            }
        }
        
        internal static string TemplateFileNotFound {
            get {
                return ResourceManager.GetString("TemplateFileNotFound", resourceCulture);
            }
        }
        
        internal static string TemplateNameCannotBeBlank {
            get {
                return ResourceManager.GetString("TemplateNameCannotBeBlank", resourceCulture);
            }
        }
        
        internal static string TemplateSavedSuccessfully {
            get {
                return ResourceManager.GetString("TemplateSavedSuccessfully", resourceCulture);
            }
        }
        
        internal static string TemplateSelection {
            get {
                return ResourceManager.GetString("TemplateSelection", resourceCulture);
            }
        }
        
        internal static string TerminateWinsqlOnceTaskIsComplete {
            get {
                return ResourceManager.GetString("TerminateWinsqlOnceTaskIsComplete", resourceCulture);
            }
        }
        
        internal static string TerminatorMustBeTheLastCharacterOnLine {
            get {
                return ResourceManager.GetString("TerminatorMustBeTheLastCharacterOnLine", resourceCulture);
            }
        }
        
        internal static string TerminatorsMustBeOnANewLine {
            get {
                return ResourceManager.GetString("TerminatorsMustBeOnANewLine", resourceCulture);
            }
        }
        
        internal static string TerminatorsMustBeOnANewLine2 {
            get {
                return ResourceManager.GetString("TerminatorsMustBeOnANewLine2", resourceCulture);
            }
        }
        
        internal static string TerminatorStringIsCaseSensitive {
            get {
                return ResourceManager.GetString("TerminatorStringIsCaseSensitive", resourceCulture);
            }
        }
        
        internal static string TerminatorStringIsCaseSensitive2 {
            get {
                return ResourceManager.GetString("TerminatorStringIsCaseSensitive2", resourceCulture);
            }
        }
        
        internal static string Test {
            get {
                return ResourceManager.GetString("Test", resourceCulture);
            }
        }
        
        internal static string TestEmail {
            get {
                return ResourceManager.GetString("TestEmail", resourceCulture);
            }
        }
        
        internal static string Testform {
            get {
                return ResourceManager.GetString("Testform", resourceCulture);
            }
        }
        
        internal static string TextAttributes {
            get {
                return ResourceManager.GetString("TextAttributes", resourceCulture);
            }
        }
        
        internal static string TextFileInformation {
            get {
                return ResourceManager.GetString("TextFileInformation", resourceCulture);
            }
        }
        
        internal static string TextImportTemplateFileName {
            get {
                return ResourceManager.GetString("TextImportTemplateFileName", resourceCulture);
            }
        }
        
        internal static string TextImportWizard {
            get {
                return ResourceManager.GetString("TextImportWizard", resourceCulture);
            }
        }
        
        internal static string TextQualifier {
            get {
                return ResourceManager.GetString("TextQualifier", resourceCulture);
            }
        }
        
        internal static string TextToFind {
            get {
                return ResourceManager.GetString("TextToFind", resourceCulture);
            }
        }
        
        internal static string TheCatalogGridCannotBeSavedToSaveQueryOrGridConten {
            get {
                return ResourceManager.GetString("TheCatalogGridCannotBeSavedToSaveQueryOrGridConten", resourceCulture);
            }
        }
        
        internal static string TheFollowingListIsLimitedToTablesThatMatchInBothDa {
            get {
                return ResourceManager.GetString("TheFollowingListIsLimitedToTablesThatMatchInBothDa", resourceCulture);
            }
        }
        
        internal static string ThereAreMultipleQuerysetsThatDoNotHaveAFileNameAss {
            get {
                return ResourceManager.GetString("ThereAreMultipleQuerysetsThatDoNotHaveAFileNameAss", resourceCulture);
            }
        }
        
        internal static string ThereIsNothingToSaveYet {
            get {
                return ResourceManager.GetString("ThereIsNothingToSaveYet", resourceCulture);
            }
        }
        
        internal static string ThereMustBeAtLeast4PrimaryObjects {
            get {
                return ResourceManager.GetString("ThereMustBeAtLeast4PrimaryObjects", resourceCulture);
            }
        }
        
        internal static string TheTargetExeFileHasBeenCreatedSuccessfully {
            get {
                return ResourceManager.GetString("TheTargetExeFileHasBeenCreatedSuccessfully", resourceCulture);
            }
        }
        
        internal static string TheTargetExePathCannotBeLeftBlank {
            get {
                return ResourceManager.GetString("TheTargetExePathCannotBeLeftBlank", resourceCulture);
            }
        }
        
        internal static string ThirtyDayTrialOver {
            get {
                return ResourceManager.GetString("ThirtyDayTrialOver", resourceCulture);
            }
        }
        
        internal static string ThisColumnCannotAppearInTheWhereClause {
            get {
                return ResourceManager.GetString("ThisColumnCannotAppearInTheWhereClause", resourceCulture);
            }
        }
        
        internal static string ThisFeatureRequiresYouUseADsnWhenConnectingYouAreC {
            get {
                return ResourceManager.GetString("ThisFeatureRequiresYouUseADsnWhenConnectingYouAreC", resourceCulture);
            }
        }
        
        internal static string ThisTableHasAlreadyBeenAddedWouldYouLikeToAddAnoth {
            get {
                return ResourceManager.GetString("ThisTableHasAlreadyBeenAddedWouldYouLikeToAddAnoth", resourceCulture);
            }
        }
        
        internal static string ThisWillDeleteTheCurrentQuerySetAndWillClearAllThe {
            get {
                return ResourceManager.GetString("ThisWillDeleteTheCurrentQuerySetAndWillClearAllThe", resourceCulture);
            }
        }
        
        internal static string ThisWillPermanantlyDeleteEveryRecordAreYouSure {
            get {
                return ResourceManager.GetString("ThisWillPermanantlyDeleteEveryRecordAreYouSure", resourceCulture);
            }
        }
        
        internal static string ThisWillPermanentlyDeleteTheERDiagramAreYouSure {
            get {
                return ResourceManager.GetString("ThisWillPermanentlyDeleteTheERDiagramAreYouSure", resourceCulture);
            }
        }
        
        internal static string ThisWillPermanentlyDeleteTheSelectedTemplateAreYou {
            get {
                return ResourceManager.GetString("ThisWillPermanentlyDeleteTheSelectedTemplateAreYou", resourceCulture);
            }
        }
        
        internal static string ThisWillPermanentlyDeleteTheTaskAreYouSure {
            get {
                return ResourceManager.GetString("ThisWillPermanentlyDeleteTheTaskAreYouSure", resourceCulture);
            }
        }
        
        internal static string ThisWizardAllowYouToRestoreAnOfflineBackupThatWasC {
            get {
                return ResourceManager.GetString("ThisWizardAllowYouToRestoreAnOfflineBackupThatWasC", resourceCulture);
            }
        }
        
        internal static string Tip {
            get {
                return ResourceManager.GetString("Tip", resourceCulture);
            }
        }
        
        internal static string Tip2 {
            get {
                return ResourceManager.GetString("Tip2", resourceCulture);
            }
        }
        
        internal static string Tipgrid {
            get {
                return ResourceManager.GetString("Tipgrid", resourceCulture);
            }
        }
        
        internal static string TipOfTheDay {
            get {
                return ResourceManager.GetString("TipOfTheDay", resourceCulture);
            }
        }
        
        internal static string Tips {
            get {
                return ResourceManager.GetString("Tips", resourceCulture);
            }
        }
        
        internal static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        internal static string Today {
            get {
                return ResourceManager.GetString("Today", resourceCulture);
            }
        }
        
        internal static string TodaySDate {
            get {
                return ResourceManager.GetString("TodaySDate", resourceCulture);
            }
        }
        
        internal static string ToggleCommitMode {
            get {
                return ResourceManager.GetString("ToggleCommitMode", resourceCulture);
            }
        }
        
        internal static string ToggleSelection {
            get {
                return ResourceManager.GetString("ToggleSelection", resourceCulture);
            }
        }
        
        internal static string ToIgnoreAField {
            get {
                return ResourceManager.GetString("ToIgnoreAField", resourceCulture);
            }
        }
        
        internal static string Tomorrow {
            get {
                return ResourceManager.GetString("Tomorrow", resourceCulture);
            }
        }
        
        internal static string TomorrowSDate {
            get {
                return ResourceManager.GetString("TomorrowSDate", resourceCulture);
            }
        }
        
        internal static string Tools {
            get {
                return ResourceManager.GetString("Tools", resourceCulture);
            }
        }
        
        internal static string Toolstripstatuslabel {
            get {
                return ResourceManager.GetString("Toolstripstatuslabel", resourceCulture);
            }
        }
        
        internal static string TotalFiles {
            get {
                return ResourceManager.GetString("TotalFiles", resourceCulture);
            }
        }
        
        internal static string TotalRecords {
            get {
                return ResourceManager.GetString("TotalRecords", resourceCulture);
            }
        }
        
        internal static string TriggerComparison {
            get {
                return ResourceManager.GetString("TriggerComparison", resourceCulture);
            }
        }
        
        internal static string Triggers {
            get {
                return ResourceManager.GetString("Triggers", resourceCulture);
            }
        }
        
        internal static string TutorialVideos {
            get {
                return ResourceManager.GetString("TutorialVideos", resourceCulture);
            }
        }
        
        internal static string Txt {
            get {
                return ResourceManager.GetString("Txt", resourceCulture);
            }
        }
        
        internal static string Txtfilename {
            get {
                return ResourceManager.GetString("Txtfilename", resourceCulture);
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        internal static string TypeID {
            get {
                return ResourceManager.GetString("TypeID", resourceCulture);
            }
        }
        
        internal static string TypeName {
            get {
                return ResourceManager.GetString("TypeName", resourceCulture);
            }
        }
        
        internal static string Uid {
            get {
                return ResourceManager.GetString("Uid", resourceCulture);
            }
        }
        
        internal static string UnableToBrowseData {
            get {
                return ResourceManager.GetString("UnableToBrowseData", resourceCulture);
            }
        }
        
        internal static string UnableToConnectToDb {
            get {
                return ResourceManager.GetString("UnableToConnectToDb", resourceCulture);
            }
        }
        
        internal static string UnableToCreateExplainTable {
            get {
                return ResourceManager.GetString("UnableToCreateExplainTable", resourceCulture);
            }
        }
        
        internal static string UnableToCreateFolder {
            get {
                return ResourceManager.GetString("UnableToCreateFolder", resourceCulture);
            }
        }
        
        internal static string UnableToCreateFolderForTheTargetFileEnsureOutputPa {
            get {
                return ResourceManager.GetString("UnableToCreateFolderForTheTargetFileEnsureOutputPa", resourceCulture);
            }
        }
        
        internal static string UnableToDeleteOlderVersion {
            get {
                return ResourceManager.GetString("UnableToDeleteOlderVersion", resourceCulture);
            }
        }
        
        internal static string UnableToDrawDiagram {
            get {
                return ResourceManager.GetString("UnableToDrawDiagram", resourceCulture);
            }
        }
        
        internal static string UnableToFindPrimaryObject {
            get {
                return ResourceManager.GetString("UnableToFindPrimaryObject", resourceCulture);
            }
        }
        
        internal static string UnableToGenerateCode {
            get {
                return ResourceManager.GetString("UnableToGenerateCode", resourceCulture);
            }
        }
        
        internal static string UnableToGenerateExe {
            get {
                return ResourceManager.GetString("UnableToGenerateExe", resourceCulture);
            }
        }
        
        internal static string UnableToGenerateReport {
            get {
                return ResourceManager.GetString("UnableToGenerateReport", resourceCulture);
            }
        }
        
        internal static string UnableToGetTheScriptForTheSelectedStoredProcedure {
            get {
                return ResourceManager.GetString("UnableToGetTheScriptForTheSelectedStoredProcedure", resourceCulture);
            }
        }
        
        internal static string UnableToGetTheScriptForTheSelectedTrigger {
            get {
                return ResourceManager.GetString("UnableToGetTheScriptForTheSelectedTrigger", resourceCulture);
            }
        }
        
        internal static string UnableToGetTheScriptForTheSelectedView {
            get {
                return ResourceManager.GetString("UnableToGetTheScriptForTheSelectedView", resourceCulture);
            }
        }
        
        internal static string UnableToLaunchJdbcGatewayReferToTheLogsForExactErr {
            get {
                return ResourceManager.GetString("UnableToLaunchJdbcGatewayReferToTheLogsForExactErr", resourceCulture);
            }
        }
        
        internal static string UnableToLoadFile {
            get {
                return ResourceManager.GetString("UnableToLoadFile", resourceCulture);
            }
        }
        
        internal static string UnableToLocateNecessaryFilesToGenerateExeEnsureWin {
            get {
                return ResourceManager.GetString("UnableToLocateNecessaryFilesToGenerateExeEnsureWin", resourceCulture);
            }
        }
        
        internal static string UnableToOpenLink {
            get {
                return ResourceManager.GetString("UnableToOpenLink", resourceCulture);
            }
        }
        
        internal static string UnableToReadBackupFileCannotContinue {
            get {
                return ResourceManager.GetString("UnableToReadBackupFileCannotContinue", resourceCulture);
            }
        }
        
        internal static string UnableToReadFromTemplateFile {
            get {
                return ResourceManager.GetString("UnableToReadFromTemplateFile", resourceCulture);
            }
        }
        
        internal static string UnableToReadTheInputDatabagFileCannotContinue {
            get {
                return ResourceManager.GetString("UnableToReadTheInputDatabagFileCannotContinue", resourceCulture);
            }
        }
        
        internal static string UnableToReadWithError {
            get {
                return ResourceManager.GetString("UnableToReadWithError", resourceCulture);
            }
        }
        
        internal static string UnableToRestoreQuerySet {
            get {
                return ResourceManager.GetString("UnableToRestoreQuerySet", resourceCulture);
            }
        }
        
        internal static string UnableToSaveComments {
            get {
                return ResourceManager.GetString("UnableToSaveComments", resourceCulture);
            }
        }
        
        internal static string UnableToSaveDataToTempFolderCannotLaunchApplicatio {
            get {
                return ResourceManager.GetString("UnableToSaveDataToTempFolderCannotLaunchApplicatio", resourceCulture);
            }
        }
        
        internal static string UnableToSaveFile {
            get {
                return ResourceManager.GetString("UnableToSaveFile", resourceCulture);
            }
        }
        
        internal static string UnableToSaveFileEnsureTheFileIsNotOpenedBySomeAnot {
            get {
                return ResourceManager.GetString("UnableToSaveFileEnsureTheFileIsNotOpenedBySomeAnot", resourceCulture);
            }
        }
        
        internal static string UnableToSaveTemplate {
            get {
                return ResourceManager.GetString("UnableToSaveTemplate", resourceCulture);
            }
        }
        
        internal static string UnableToSaveWorkbook {
            get {
                return ResourceManager.GetString("UnableToSaveWorkbook", resourceCulture);
            }
        }
        
        internal static string UncommentBlock {
            get {
                return ResourceManager.GetString("UncommentBlock", resourceCulture);
            }
        }
        
        internal static string UndentCode {
            get {
                return ResourceManager.GetString("UndentCode", resourceCulture);
            }
        }
        
        internal static string Underline {
            get {
                return ResourceManager.GetString("Underline", resourceCulture);
            }
        }
        
        internal static string Undo {
            get {
                return ResourceManager.GetString("Undo", resourceCulture);
            }
        }
        
        internal static string Unique {
            get {
                return ResourceManager.GetString("Unique", resourceCulture);
            }
        }
        
        internal static string Uniqueness {
            get {
                return ResourceManager.GetString("Uniqueness", resourceCulture);
            }
        }
        
        internal static string UnmatchImage {
            get {
                return ResourceManager.GetString("UnmatchImage", resourceCulture);
            }
        }
        
        internal static string Unregister {
            get {
                return ResourceManager.GetString("Unregister", resourceCulture);
            }
        }
        
        internal static string Up {
            get {
                return ResourceManager.GetString("Up", resourceCulture);
            }
        }
        
        internal static string UpdateConnection {
            get {
                return ResourceManager.GetString("UpdateConnection", resourceCulture);
            }
        }
        
        internal static string UpdateRecord {
            get {
                return ResourceManager.GetString("UpdateRecord", resourceCulture);
            }
        }
        
        internal static string UpdateStatement {
            get {
                return ResourceManager.GetString("UpdateStatement", resourceCulture);
            }
        }
        
        internal static string UpdateWizard {
            get {
                return ResourceManager.GetString("UpdateWizard", resourceCulture);
            }
        }
        
        internal static string UpperCase {
            get {
                return ResourceManager.GetString("UpperCase", resourceCulture);
            }
        }
        
        internal static string UseAnExistingTemplateThatYouCreatedPreviously {
            get {
                return ResourceManager.GetString("UseAnExistingTemplateThatYouCreatedPreviously", resourceCulture);
            }
        }
        
        internal static string UseAPreviouslyCreatedTemplate {
            get {
                return ResourceManager.GetString("UseAPreviouslyCreatedTemplate", resourceCulture);
            }
        }
        
        internal static string UseArchitectureSpecificFileExtensions {
            get {
                return ResourceManager.GetString("UseArchitectureSpecificFileExtensions", resourceCulture);
            }
        }
        
        internal static string UseExistingConnectionAttributes {
            get {
                return ResourceManager.GetString("UseExistingConnectionAttributes", resourceCulture);
            }
        }
        
        internal static string UseMultiThreadedArchitecture {
            get {
                return ResourceManager.GetString("UseMultiThreadedArchitecture", resourceCulture);
            }
        }
        
        internal static string UseMultiThreadedArchitecture2 {
            get {
                return ResourceManager.GetString("UseMultiThreadedArchitecture2", resourceCulture);
            }
        }
        
        internal static string UseOdbcCompliance {
            get {
                return ResourceManager.GetString("UseOdbcCompliance", resourceCulture);
            }
        }
        
        internal static string UseOdbcCompliance2 {
            get {
                return ResourceManager.GetString("UseOdbcCompliance2", resourceCulture);
            }
        }
        
        internal static string UsePrimaryKeysToNameFiles {
            get {
                return ResourceManager.GetString("UsePrimaryKeysToNameFiles", resourceCulture);
            }
        }
        
        internal static string UserCommentsFor {
            get {
                return ResourceManager.GetString("UserCommentsFor", resourceCulture);
            }
        }
        
        internal static string UserCredentials {
            get {
                return ResourceManager.GetString("UserCredentials", resourceCulture);
            }
        }
        
        internal static string UserId {
            get {
                return ResourceManager.GetString("UserId", resourceCulture);
            }
        }
        
        internal static string UserId2 {
            get {
                return ResourceManager.GetString("UserId2", resourceCulture);
            }
        }
        
        internal static string UserId3 {
            get {
                return ResourceManager.GetString("UserId3", resourceCulture);
            }
        }
        
        internal static string UserList {
            get {
                return ResourceManager.GetString("UserList", resourceCulture);
            }
        }
        
        internal static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }
        
        internal static string UseTabCharacter {
            get {
                return ResourceManager.GetString("UseTabCharacter", resourceCulture);
            }
        }
        
        internal static string UseTheListBoxBelowToRegisterFileExtensionsWithWins {
            get {
                return ResourceManager.GetString("UseTheListBoxBelowToRegisterFileExtensionsWithWins", resourceCulture);
            }
        }
        
        internal static string UsingCache {
            get {
                return ResourceManager.GetString("UsingCache", resourceCulture);
            }
        }
        
        internal static string UsingDsnsIsThePreferredMethodSeveralAdvancedFeatur {
            get {
                return ResourceManager.GetString("UsingDsnsIsThePreferredMethodSeveralAdvancedFeatur", resourceCulture);
            }
        }
        
        internal static string ValueObjectFileNamePrefix {
            get {
                return ResourceManager.GetString("ValueObjectFileNamePrefix", resourceCulture);
            }
        }
        
        internal static string ValuesModifiedAndSaved {
            get {
                return ResourceManager.GetString("ValuesModifiedAndSaved", resourceCulture);
            }
        }
        
        internal static string VariableName {
            get {
                return ResourceManager.GetString("VariableName", resourceCulture);
            }
        }
        
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        internal static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }
        
        internal static string ViewDoesNotExist {
            get {
                return ResourceManager.GetString("ViewDoesNotExist", resourceCulture);
            }
        }
        
        internal static string ViewResultsInQueryTab {
            get {
                return ResourceManager.GetString("ViewResultsInQueryTab", resourceCulture);
            }
        }
        
        internal static string Views {
            get {
                return ResourceManager.GetString("Views", resourceCulture);
            }
        }
        
        internal static string ViewScript {
            get {
                return ResourceManager.GetString("ViewScript", resourceCulture);
            }
        }
        
        internal static string VisualBasic {
            get {
                return ResourceManager.GetString("VisualBasic", resourceCulture);
            }
        }
        
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        internal static string WarningShortCutAlreadyInUseBy {
            get {
                return ResourceManager.GetString("WarningShortCutAlreadyInUseBy", resourceCulture);
            }
        }
        
        internal static string Web {
            get {
                return ResourceManager.GetString("Web", resourceCulture);
            }
        }
        
        internal static string WhatIsDatabag {
            get {
                return ResourceManager.GetString("WhatIsDatabag", resourceCulture);
            }
        }
        
        internal static string WhereWouldYouLikeToStoreYourData {
            get {
                return ResourceManager.GetString("WhereWouldYouLikeToStoreYourData", resourceCulture);
            }
        }
        
        internal static string WhichWasDiscarded {
            get {
                return ResourceManager.GetString("WhichWasDiscarded", resourceCulture);
            }
        }
        
        internal static string WholeWords {
            get {
                return ResourceManager.GetString("WholeWords", resourceCulture);
            }
        }
        
        internal static string WillBeReadFromTheTemplateFile {
            get {
                return ResourceManager.GetString("WillBeReadFromTheTemplateFile", resourceCulture);
            }
        }
        
        internal static string Window {
            get {
                return ResourceManager.GetString("Window", resourceCulture);
            }
        }
        
        internal static string WindowDbConnection {
            get {
                return ResourceManager.GetString("WindowDbConnection", resourceCulture);
            }
        }
        
        internal static string Winsql {
            get {
                return ResourceManager.GetString("Winsql", resourceCulture);
            }
        }
        
        internal static string WinSQLExpired {
            get {
                return ResourceManager.GetString("WinSQLExpired", resourceCulture);
            }
        }
        
        internal static string WinsqlExportWizard {
            get {
                return ResourceManager.GetString("WinsqlExportWizard", resourceCulture);
            }
        }
        
        internal static string WinsqlFileExtensionManager {
            get {
                return ResourceManager.GetString("WinsqlFileExtensionManager", resourceCulture);
            }
        }
        
        internal static string WinsqlHelp {
            get {
                return ResourceManager.GetString("WinsqlHelp", resourceCulture);
            }
        }
        
        internal static string WinsqlHome {
            get {
                return ResourceManager.GetString("WinsqlHome", resourceCulture);
            }
        }
        
        internal static string WinsqlOdbcDriverInstaller {
            get {
                return ResourceManager.GetString("WinsqlOdbcDriverInstaller", resourceCulture);
            }
        }
        
        internal static string WinsqlPrintingWizard {
            get {
                return ResourceManager.GetString("WinsqlPrintingWizard", resourceCulture);
            }
        }
        
        internal static string WinsqlQuerysetFilename {
            get {
                return ResourceManager.GetString("WinsqlQuerysetFilename", resourceCulture);
            }
        }
        
        internal static string WinsqlQuerysetStart {
            get {
                return ResourceManager.GetString("WinsqlQuerysetStart", resourceCulture);
            }
        }
        
        internal static string WinsqlRanIntoAnUnrecoverableErrorPleaseRestartCont {
            get {
                return ResourceManager.GetString("WinsqlRanIntoAnUnrecoverableErrorPleaseRestartCont", resourceCulture);
            }
        }
        
        internal static string WinsqlRWindow {
            get {
                return ResourceManager.GetString("WinsqlRWindow", resourceCulture);
            }
        }
        
        internal static string Winsqlschedtaskeditor {
            get {
                return ResourceManager.GetString("Winsqlschedtaskeditor", resourceCulture);
            }
        }
        
        internal static string WinsqlScheduledTaskEditor {
            get {
                return ResourceManager.GetString("WinsqlScheduledTaskEditor", resourceCulture);
            }
        }
        
        internal static string WinsqlTaskScheduler {
            get {
                return ResourceManager.GetString("WinsqlTaskScheduler", resourceCulture);
            }
        }
        
        internal static string WinsqlTextImportWizard {
            get {
                return ResourceManager.GetString("WinsqlTextImportWizard", resourceCulture);
            }
        }
        
        internal static string WithoutCache {
            get {
                return ResourceManager.GetString("WithoutCache", resourceCulture);
            }
        }
        
        internal static string WordWrap {
            get {
                return ResourceManager.GetString("WordWrap", resourceCulture);
            }
        }
        
        internal static string Work {
            get {
                return ResourceManager.GetString("Work", resourceCulture);
            }
        }
        
        internal static string WouldYouLikeToRefreshTheCatalog {
            get {
                return ResourceManager.GetString("WouldYouLikeToRefreshTheCatalog", resourceCulture);
            }
        }
        
        internal static string WriteSqlStringWithResultSet {
            get {
                return ResourceManager.GetString("WriteSqlStringWithResultSet", resourceCulture);
            }
        }
        
        internal static string WriteSqlStringWithResultSet2 {
            get {
                return ResourceManager.GetString("WriteSqlStringWithResultSet2", resourceCulture);
            }
        }
        
        internal static string WrongArch32 {
            get {
                return ResourceManager.GetString("WrongArch32", resourceCulture);
            }
        }
        
        internal static string WrongArch64 {
            get {
                return ResourceManager.GetString("WrongArch64", resourceCulture);
            }
        }
        
        internal static string WsmainIsNotSet {
            get {
                return ResourceManager.GetString("WsmainIsNotSet", resourceCulture);
            }
        }
        
        internal static string XXX {
            get {
                return ResourceManager.GetString("XXX", resourceCulture);
            }
        }
        
        internal static string XxxxxDdxxx {
            get {
                return ResourceManager.GetString("XxxxxDdxxx", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        internal static string Yesterday {
            get {
                return ResourceManager.GetString("Yesterday", resourceCulture);
            }
        }
        
        internal static string YesterdaySDate {
            get {
                return ResourceManager.GetString("YesterdaySDate", resourceCulture);
            }
        }
        
        internal static string YouAreUsingTheLatestVersion {
            get {
                return ResourceManager.GetString("YouAreUsingTheLatestVersion", resourceCulture);
            }
        }
        
        internal static string YouCanImportDataInANewOrAnExistingTable {
            get {
                return ResourceManager.GetString("YouCanImportDataInANewOrAnExistingTable", resourceCulture);
            }
        }
        
        internal static string YouCannotCreateAnotherQueryPageWhileQueriesAreRunn {
            get {
                return ResourceManager.GetString("YouCannotCreateAnotherQueryPageWhileQueriesAreRunn", resourceCulture);
            }
        }
        
        internal static string YouCannotUseAConnectionStringPleaseConnectUsingADs {
            get {
                return ResourceManager.GetString("YouCannotUseAConnectionStringPleaseConnectUsingADs", resourceCulture);
            }
        }
        
        internal static string YouCanOnlyDeleteALocalRelationshipYouWillHaveToWri {
            get {
                return ResourceManager.GetString("YouCanOnlyDeleteALocalRelationshipYouWillHaveToWri", resourceCulture);
            }
        }
        
        internal static string YouMustConfigureAiChatBeforeRunningThisCommand {
            get {
                return ResourceManager.GetString("YouMustConfigureAiChatBeforeRunningThisCommand", resourceCulture);
            }
        }
        
        internal static string YouMustHaveMsExcelInstalledOnThisMachine {
            get {
                return ResourceManager.GetString("YouMustHaveMsExcelInstalledOnThisMachine", resourceCulture);
            }
        }
        
        internal static string YouMustSelectAColumnInTheSecondaryTableForThisNewR {
            get {
                return ResourceManager.GetString("YouMustSelectAColumnInTheSecondaryTableForThisNewR", resourceCulture);
            }
        }
        
        internal static string YouMustSelectAColumnInTheTableForThisNewRelationsh {
            get {
                return ResourceManager.GetString("YouMustSelectAColumnInTheTableForThisNewRelationsh", resourceCulture);
            }
        }
        
        internal static string YouMustSelectADesiredDatabagToImportBeforeClicking {
            get {
                return ResourceManager.GetString("YouMustSelectADesiredDatabagToImportBeforeClicking", resourceCulture);
            }
        }
        
        internal static string YouMustSelectATableAndAColumnForThisNewRelationshi {
            get {
                return ResourceManager.GetString("YouMustSelectATableAndAColumnForThisNewRelationshi", resourceCulture);
            }
        }
        
        internal static string YouMustSpecifyANewTableNameWhenExportingToANewTabl {
            get {
                return ResourceManager.GetString("YouMustSpecifyANewTableNameWhenExportingToANewTabl", resourceCulture);
            }
        }
        
        internal static string YouMustSpecifyAnExtensionForTheCustomApplicationBe {
            get {
                return ResourceManager.GetString("YouMustSpecifyAnExtensionForTheCustomApplicationBe", resourceCulture);
            }
        }
        
        internal static string Zoom {
            get {
                return ResourceManager.GetString("Zoom", resourceCulture);
            }
        }
        internal static string AddFile {
            get {
                return ResourceManager.GetString("AddFile", resourceCulture);
            }
        }
        
        internal static string AddSql {
            get {
                return ResourceManager.GetString("AddSql", resourceCulture);
            }
        }
        
        internal static string AddText {
            get {
                return ResourceManager.GetString("AddText", resourceCulture);
            }
        }
        
        internal static string Add_WHERE {
            get {
                return ResourceManager.GetString("Add_WHERE", resourceCulture);
            }
        }
        
        internal static string AdministrativetaskM {
            get {
                return ResourceManager.GetString("AdministrativetaskM", resourceCulture);
            }
        }
        
        internal static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        internal static string AllowMultipleResults {
            get {
                return ResourceManager.GetString("AllowMultipleResults", resourceCulture);
            }
        }
        
        internal static string AlreadyExistsDoYouWishToOverwriteIt {
            get {
                return ResourceManager.GetString("AlreadyExistsDoYouWishToOverwriteIt", resourceCulture);
            }
        }
        
        internal static string AnErrorOccurredDeletingTheExistingTargetExe {
            get {
                return ResourceManager.GetString("AnErrorOccurredDeletingTheExistingTargetExe", resourceCulture);
            }
        }
        
        internal static string AndSeletedDatabaseIs {
            get {
                return ResourceManager.GetString("AndSeletedDatabaseIs", resourceCulture);
            }
        }
        
        internal static string As {
            get {
                return ResourceManager.GetString("As", resourceCulture);
            }
        }
        
        internal static string Brackets {
            get {
                return ResourceManager.GetString("Brackets", resourceCulture);
            }
        }
        
        internal static string CSharpCode {
            get {
                return ResourceManager.GetString("CSharpCode", resourceCulture);
            }
        }
        
        internal static string CannotConvert {
            get {
                return ResourceManager.GetString("CannotConvert", resourceCulture);
            }
        }
        
        internal static string CannotConvertShortcutKeysToString {
            get {
                return ResourceManager.GetString("CannotConvertShortcutKeysToString", resourceCulture);
            }
        }
        
        internal static string Cannotinterpretkeyexpression {
            get {
                return ResourceManager.GetString("Cannotinterpretkeyexpression", resourceCulture);
            }
        }
        
        internal static string ChooseOutputDir {
            get {
                return ResourceManager.GetString("ChooseOutputDir", resourceCulture);
            }
        }
        
        internal static string CloseParen {
            get {
                return ResourceManager.GetString("CloseParen", resourceCulture);
            }
        }
        
        internal static string CloseParenthesis {
            get {
                return ResourceManager.GetString("CloseParenthesis", resourceCulture);
            }
        }
        
        internal static string CloseParenthesis_NewLine {
            get {
                return ResourceManager.GetString("CloseParenthesis_NewLine", resourceCulture);
            }
        }
        
        internal static string ColumnNumber {
            get {
                return ResourceManager.GetString("ColumnNumber", resourceCulture);
            }
        }
        
        internal static string ConnectionDatabaseName {
            get {
                return ResourceManager.GetString("ConnectionDatabaseName", resourceCulture);
            }
        }
        
        internal static string ConnectionFailedWIthDetails {
            get {
                return ResourceManager.GetString("ConnectionFailedWIthDetails", resourceCulture);
            }
        }
        
        internal static string CopyOfClipboardDoneInfoMsg {
            get {
                return ResourceManager.GetString("CopyOfClipboardDoneInfoMsg", resourceCulture);
            }
        }
        
        internal static string DatabagHelpURL {
            get {
                return ResourceManager.GetString("DatabagHelpURL", resourceCulture);
            }
        }
        
        internal static string Databags {
            get {
                return ResourceManager.GetString("Databags", resourceCulture);
            }
        }
        
        internal static string DatabaseNameForWhereClause {
            get {
                return ResourceManager.GetString("DatabaseNameForWhereClause", resourceCulture);
            }
        }
        
        internal static string Dd {
            get {
                return ResourceManager.GetString("Dd", resourceCulture);
            }
        }
        
        internal static string DeleteRow {
            get {
                return ResourceManager.GetString("DeleteRow", resourceCulture);
            }
        }
        
        internal static string DirectoryFilesSystem {
            get {
                return ResourceManager.GetString("DirectoryFilesSystem", resourceCulture);
            }
        }
        
        internal static string Display_Date_Format {
            get {
                return ResourceManager.GetString("Display_Date_Format", resourceCulture);
            }
        }
        
        internal static string DoYouWishToOpenTaskmanager {
            get {
                return ResourceManager.GetString("DoYouWishToOpenTaskmanager", resourceCulture);
            }
        }
        
        internal static string Dot {
            get {
                return ResourceManager.GetString("Dot", resourceCulture);
            }
        }
        
        internal static string DotBMP {
            get {
                return ResourceManager.GetString("DotBMP", resourceCulture);
            }
        }
        
        internal static string DotC {
            get {
                return ResourceManager.GetString("DotC", resourceCulture);
            }
        }
        
        internal static string DotCPP {
            get {
                return ResourceManager.GetString("DotCPP", resourceCulture);
            }
        }
        
        internal static string DotCS {
            get {
                return ResourceManager.GetString("DotCS", resourceCulture);
            }
        }
        
        internal static string DotGIF {
            get {
                return ResourceManager.GetString("DotGIF", resourceCulture);
            }
        }
        
        internal static string DotHTML {
            get {
                return ResourceManager.GetString("DotHTML", resourceCulture);
            }
        }
        
        internal static string DotJPG {
            get {
                return ResourceManager.GetString("DotJPG", resourceCulture);
            }
        }
        
        internal static string DotPAS {
            get {
                return ResourceManager.GetString("DotPAS", resourceCulture);
            }
        }
        
        internal static string DotPNG {
            get {
                return ResourceManager.GetString("DotPNG", resourceCulture);
            }
        }
        
        internal static string DotRTF {
            get {
                return ResourceManager.GetString("DotRTF", resourceCulture);
            }
        }
        
        internal static string DotSQL {
            get {
                return ResourceManager.GetString("DotSQL", resourceCulture);
            }
        }
        
        internal static string DotTIF {
            get {
                return ResourceManager.GetString("DotTIF", resourceCulture);
            }
        }
        
        internal static string DotTXT {
            get {
                return ResourceManager.GetString("DotTXT", resourceCulture);
            }
        }
        
        internal static string DotVB {
            get {
                return ResourceManager.GetString("DotVB", resourceCulture);
            }
        }
        
        internal static string DotVBA {
            get {
                return ResourceManager.GetString("DotVBA", resourceCulture);
            }
        }
        
        internal static string DotXML {
            get {
                return ResourceManager.GetString("DotXML", resourceCulture);
            }
        }
        
        internal static string Doyouwanttodropdupo {
            get {
                return ResourceManager.GetString("Doyouwanttodropdupo", resourceCulture);
            }
        }
        
        internal static string DriverCanBeRegistered {
            get {
                return ResourceManager.GetString("DriverCanBeRegistered", resourceCulture);
            }
        }
        
        internal static string DriverCanBeRegisteredOrRemovedIfYouWish {
            get {
                return ResourceManager.GetString("DriverCanBeRegisteredOrRemovedIfYouWish", resourceCulture);
            }
        }
        
        internal static string DriverPathKey {
            get {
                return ResourceManager.GetString("DriverPathKey", resourceCulture);
            }
        }
        
        internal static string DriverpackZip {
            get {
                return ResourceManager.GetString("DriverpackZip", resourceCulture);
            }
        }
        
        internal static string DriversFoundToBeInvalid {
            get {
                return ResourceManager.GetString("DriversFoundToBeInvalid", resourceCulture);
            }
        }
        
        internal static string DriversNotFoundDueToSomeRuntimeIssueWinsqlTasklist {
            get {
                return ResourceManager.GetString("DriversNotFoundDueToSomeRuntimeIssueWinsqlTasklist", resourceCulture);
            }
        }
        
        internal static string DriversSuccessfully {
            get {
                return ResourceManager.GetString("DriversSuccessfully", resourceCulture);
            }
        }
        
        internal static string EmptyStr {
            get {
                return ResourceManager.GetString("EmptyStr", resourceCulture);
            }
        }
        
        internal static string ErrorCol {
            get {
                return ResourceManager.GetString("ErrorCol", resourceCulture);
            }
        }
        
        internal static string ErrorOutputCodeDir {
            get {
                return ResourceManager.GetString("ErrorOutputCodeDir", resourceCulture);
            }
        }
        
        internal static string ErrorReadingTemplateFile {
            get {
                return ResourceManager.GetString("ErrorReadingTemplateFile", resourceCulture);
            }
        }
        
        internal static string ErrorWhileSavingGeneratedScript {
            get {
                return ResourceManager.GetString("ErrorWhileSavingGeneratedScript", resourceCulture);
            }
        }
        
        internal static string Even {
            get {
                return ResourceManager.GetString("Even", resourceCulture);
            }
        }
        
        internal static string ExceptionMessage {
            get {
                return ResourceManager.GetString("ExceptionMessage", resourceCulture);
            }
        }
        
        internal static string ExportToAnExistingTableInCurrentDatabaseTheo {
            get {
                return ResourceManager.GetString("ExportToAnExistingTableInCurrentDatabaseTheo", resourceCulture);
            }
        }
        
        internal static string ExportToAnExistingTableInOtherDatabaseTheo {
            get {
                return ResourceManager.GetString("ExportToAnExistingTableInOtherDatabaseTheo", resourceCulture);
            }
        }
        
        internal static string ExporttoinsertScriptsPath {
            get {
                return ResourceManager.GetString("ExporttoinsertScriptsPath", resourceCulture);
            }
        }
        
        internal static string FROMNewLine {
            get {
                return ResourceManager.GetString("FROMNewLine", resourceCulture);
            }
        }
        
        internal static string FROM_ {
            get {
                return ResourceManager.GetString("FROM_", resourceCulture);
            }
        }
        
        internal static string FROM_NewLine {
            get {
                return ResourceManager.GetString("FROM_NewLine", resourceCulture);
            }
        }
        
        internal static string FROM_NewLine_CrossJoin {
            get {
                return ResourceManager.GetString("FROM_NewLine_CrossJoin", resourceCulture);
            }
        }
        
        internal static string FailedToCreate {
            get {
                return ResourceManager.GetString("FailedToCreate", resourceCulture);
            }
        }
        
        internal static string GetTables {
            get {
                return ResourceManager.GetString("GetTables", resourceCulture);
            }
        }
        
        internal static string GithubDriverpackApi {
            get {
                return ResourceManager.GetString("GithubDriverpackApi", resourceCulture);
            }
        }
        
        internal static string GithubDriverpackDownload {
            get {
                return ResourceManager.GetString("GithubDriverpackDownload", resourceCulture);
            }
        }
        
        internal static string GithubLatestTagSha {
            get {
                return ResourceManager.GetString("GithubLatestTagSha", resourceCulture);
            }
        }
        
        internal static string GithubLatestTagShaTask {
            get {
                return ResourceManager.GetString("GithubLatestTagShaTask", resourceCulture);
            }
        }
        
        internal static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        internal static string InformationTitle {
            get {
                return ResourceManager.GetString("InformationTitle", resourceCulture);
            }
        }
        
        internal static string InvalidDatabaseSelectedForTemplateDataTemplateSto {
            get {
                return ResourceManager.GetString("InvalidDatabaseSelectedForTemplateDataTemplateSto", resourceCulture);
            }
        }
        
        internal static string Invalidparameterins {
            get {
                return ResourceManager.GetString("Invalidparameterins", resourceCulture);
            }
        }
        
        internal static string IsNotADirectory {
            get {
                return ResourceManager.GetString("IsNotADirectory", resourceCulture);
            }
        }
        
        internal static string JavaCode {
            get {
                return ResourceManager.GetString("JavaCode", resourceCulture);
            }
        }
        
        internal static string Join_CloseParenthesis {
            get {
                return ResourceManager.GetString("Join_CloseParenthesis", resourceCulture);
            }
        }
        
        internal static string KotlinCode {
            get {
                return ResourceManager.GetString("KotlinCode", resourceCulture);
            }
        }
        
        internal static string ListkindArray {
            get {
                return ResourceManager.GetString("ListkindArray", resourceCulture);
            }
        }
        
        internal static string LongSql {
            get {
                return ResourceManager.GetString("LongSql", resourceCulture);
            }
        }
        
        internal static string Max {
            get {
                return ResourceManager.GetString("Max", resourceCulture);
            }
        }
        
        internal static string Mean {
            get {
                return ResourceManager.GetString("Mean", resourceCulture);
            }
        }
        
        internal static string Min {
            get {
                return ResourceManager.GetString("Min", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string NosqlfoundofcontrolN {
            get {
                return ResourceManager.GetString("NosqlfoundofcontrolN", resourceCulture);
            }
        }
        
        internal static string NotImageData {
            get {
                return ResourceManager.GetString("NotImageData", resourceCulture);
            }
        }
        
        internal static string Nullable {
            get {
                return ResourceManager.GetString("Nullable", resourceCulture);
            }
        }
        
        internal static string NumberOfRecordsCompletedTransfering {
            get {
                return ResourceManager.GetString("NumberOfRecordsCompletedTransfering", resourceCulture);
            }
        }
        
        internal static string Obj {
            get {
                return ResourceManager.GetString("Obj", resourceCulture);
            }
        }
        
        internal static string Odd {
            get {
                return ResourceManager.GetString("Odd", resourceCulture);
            }
        }
        
        internal static string OpenKeyboardSettings {
            get {
                return ResourceManager.GetString("OpenKeyboardSettings", resourceCulture);
            }
        }
        
        internal static string OpenParen {
            get {
                return ResourceManager.GetString("OpenParen", resourceCulture);
            }
        }
        
        internal static string OpenParenthesis {
            get {
                return ResourceManager.GetString("OpenParenthesis", resourceCulture);
            }
        }
        
        internal static string OpenParenthesisNewLine {
            get {
                return ResourceManager.GetString("OpenParenthesisNewLine", resourceCulture);
            }
        }
        
        internal static string Paramset {
            get {
                return ResourceManager.GetString("Paramset", resourceCulture);
            }
        }
        
        internal static string PathNotFound {
            get {
                return ResourceManager.GetString("PathNotFound", resourceCulture);
            }
        }
        
        internal static string Php5Code {
            get {
                return ResourceManager.GetString("Php5Code", resourceCulture);
            }
        }
        
        internal static string Pos {
            get {
                return ResourceManager.GetString("Pos", resourceCulture);
            }
        }
        
        internal static string Profile {
            get {
                return ResourceManager.GetString("Profile", resourceCulture);
            }
        }
        
        internal static string ProgramCanNotDownloadAndInstallTheDriversDu {
            get {
                return ResourceManager.GetString("ProgramCanNotDownloadAndInstallTheDriversDu", resourceCulture);
            }
        }
        
        internal static string QuestionTitle {
            get {
                return ResourceManager.GetString("QuestionTitle", resourceCulture);
            }
        }
        
        internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        internal static string RemoveableDriver {
            get {
                return ResourceManager.GetString("RemoveableDriver", resourceCulture);
            }
        }
        
        internal static string Removed {
            get {
                return ResourceManager.GetString("Removed", resourceCulture);
            }
        }
        
        internal static string RequestedFileNotExistsDueToRuntimeProblemWinsqlTasklist {
            get {
                return ResourceManager.GetString("RequestedFileNotExistsDueToRuntimeProblemWinsqlTasklist", resourceCulture);
            }
        }
        
        internal static string RtfSize {
            get {
                return ResourceManager.GetString("RtfSize", resourceCulture);
            }
        }
        
        internal static string SELECT {
            get {
                return ResourceManager.GetString("SELECT", resourceCulture);
            }
        }
        
        internal static string SQL {
            get {
                return ResourceManager.GetString("SQL", resourceCulture);
            }
        }
        
        internal static string SQLScriptFilter {
            get {
                return ResourceManager.GetString("SQLScriptFilter", resourceCulture);
            }
        }
        
        internal static string SampleDatabags {
            get {
                return ResourceManager.GetString("SampleDatabags", resourceCulture);
            }
        }
        
        internal static string SaveQueryFile {
            get {
                return ResourceManager.GetString("SaveQueryFile", resourceCulture);
            }
        }
        
        internal static string SchemaNameForWhereClause {
            get {
                return ResourceManager.GetString("SchemaNameForWhereClause", resourceCulture);
            }
        }
        
        internal static string SetupExe {
            get {
                return ResourceManager.GetString("SetupExe", resourceCulture);
            }
        }
        
        internal static string SimpleJbdcCode2 {
            get {
                return ResourceManager.GetString("SimpleJbdcCode2", resourceCulture);
            }
        }
        
        internal static string SqlMapper {
            get {
                return ResourceManager.GetString("SqlMapper", resourceCulture);
            }
        }
        
        internal static string SqlScriptDefaultExtension {
            get {
                return ResourceManager.GetString("SqlScriptDefaultExtension", resourceCulture);
            }
        }
        
        internal static string SuccessOperation {
            get {
                return ResourceManager.GetString("SuccessOperation", resourceCulture);
            }
        }
        
        internal static string Sum {
            get {
                return ResourceManager.GetString("Sum", resourceCulture);
            }
        }
        
        internal static string SwiftCode {
            get {
                return ResourceManager.GetString("SwiftCode", resourceCulture);
            }
        }
        
        internal static string TaskMgrShortCut {
            get {
                return ResourceManager.GetString("TaskMgrShortCut", resourceCulture);
            }
        }
        
        internal static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
        
        internal static string TheExecutedScriptHasBeenChunkedByTheAbo {
            get {
                return ResourceManager.GetString("TheExecutedScriptHasBeenChunkedByTheAbo", resourceCulture);
            }
        }
        
        internal static string TheTargetExeFile {
            get {
                return ResourceManager.GetString("TheTargetExeFile", resourceCulture);
            }
        }
        
        internal static string ThereWasNoAnyInstrumentalSetupPowerfulEnough {
            get {
                return ResourceManager.GetString("ThereWasNoAnyInstrumentalSetupPowerfulEnough", resourceCulture);
            }
        }
        
        internal static string UnableToReadKeyboardSettings {
            get {
                return ResourceManager.GetString("UnableToReadKeyboardSettings", resourceCulture);
            }
        }
        
        internal static string Undefined {
            get {
                return ResourceManager.GetString("Undefined", resourceCulture);
            }
        }
        
        internal static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        internal static string Unspecified {
            get {
                return ResourceManager.GetString("Unspecified", resourceCulture);
            }
        }
        
        internal static string VBNETCode {
            get {
                return ResourceManager.GetString("VBNETCode", resourceCulture);
            }
        }
        
        internal static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        internal static string WHERE {
            get {
                return ResourceManager.GetString("WHERE", resourceCulture);
            }
        }
        
        internal static string WaitingForImportProcessCompletionHeresALittleInfo {
            get {
                return ResourceManager.GetString("WaitingForImportProcessCompletionHeresALittleInfo", resourceCulture);
            }
        }
        
        internal static string WasFound {
            get {
                return ResourceManager.GetString("WasFound", resourceCulture);
            }
        }
        
        internal static string WinSQLTemplateFileWsql {
            get {
                return ResourceManager.GetString("WinSQLTemplateFileWsql", resourceCulture);
            }
        }
        
        internal static string WinSQLTemplateFilesWsql {
            get {
                return ResourceManager.GetString("WinSQLTemplateFilesWsql", resourceCulture);
            }
        }
        
        internal static string YouslectedcolumnandcolumnFr {
            get {
                return ResourceManager.GetString("YouslectedcolumnandcolumnFr", resourceCulture);
            }
        }
        
        internal static string ZipFile {
            get {
                return ResourceManager.GetString("ZipFile", resourceCulture);
            }
        }
        
        internal static string kindSql {
            get {
                return ResourceManager.GetString("kindSql", resourceCulture);
            }
        }
        
        internal static string AskOverwrite {
            get {
                return ResourceManager.GetString("AskOverwrite", resourceCulture);
            }
        }
        
        internal static string BackupFileExtension {
            get {
                return ResourceManager.GetString("BackupFileExtension", resourceCulture);
            }
        }
        
        internal static string DirectoryNotExists {
            get {
                return ResourceManager.GetString("DirectoryNotExists", resourceCulture);
            }
        }
        
        internal static string DirectoryNotExistsSuffix {
            get {
                return ResourceManager.GetString("DirectoryNotExistsSuffix", resourceCulture);
            }
        }
        
        internal static string Log {
            get {
                return ResourceManager.GetString("Log", resourceCulture);
            }
        }
        
        internal static string OpenFileExplorerFailed {
            get {
                return ResourceManager.GetString("OpenFileExplorerFailed", resourceCulture);
            }
        }
        
        internal static string OpenTheLogFile {
            get {
                return ResourceManager.GetString("OpenTheLogFile", resourceCulture);
            }
        }
        
        internal static string SaveAnOfflineBackup {
            get {
                return ResourceManager.GetString("SaveAnOfflineBackup", resourceCulture);
            }
        }
        
        internal static string StoredProcedure {
            get {
                return ResourceManager.GetString("StoredProcedure", resourceCulture);
            }
        }
        
        internal static string Table {
            get {
                return ResourceManager.GetString("Table", resourceCulture);
            }
        }
        
        internal static string TheFileExists {
            get {
                return ResourceManager.GetString("TheFileExists", resourceCulture);
            }
        }
        
        internal static string Working {
            get {
                return ResourceManager.GetString("Working", resourceCulture);
            }
        }
        
    }
}
