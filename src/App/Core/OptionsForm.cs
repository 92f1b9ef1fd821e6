/*
 * Shows a modal options dialog. It copies values from a FontSpec and from the WinSqlPref singleton
 * into its controls, lets the user edit them, and writes them back when saving succeeds. The
 * constructor builds the controls, fills the combo boxes and sets up a Scintilla preview whose
 * styles come from StyleManager. ShowForSettings then loads one FontSpec, shows the form over
 * MainForm and returns whether SaveAndClose finished. Style edits change the selected EditorStyle
 * in place and redraw the preview at once, while the other controls take effect only in
 * SaveSettings. A registration section sends the entered contact data through MailSender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Editing;
using Data.Generation;
using App.DataBagWizard;
using Controls;
using App.History;
using Dialogs;
using Resources2;
using WinSQL.Config;
using WinSQL.ScintillaUtils;

namespace App.Core {
	public partial class OptionsForm : Form {
		/// <summary>
		/// FontSpec passed to ShowForSettings. LoadSettings reads from it and SaveSettings writes
		/// into it. It is null until ShowForSettings runs, so the load, save and name-check paths
		/// depend on that call.
		/// </summary>
		private FontSpec settings;
		/// <summary>
		/// Style set returned by StyleManager.ApplyEditorStyles in InitializeEditor. Its Styles
		/// list fills styleList, so the items there are the same EditorStyle objects the style
		/// handlers change and SaveSettings hands to StyleManager.SaveEditorStyles.
		/// </summary>
		private EditorStyleHolder editorStyles;
		/// <summary>
		/// Return value of ShowForSettings. It is reset to false before the dialog opens and set
		/// true only in SaveAndClose, after SaveSettings returns without throwing.
		/// </summary>
		private bool saved;
		public Dictionary<string, StringMap> CacheEntries;
		/// <summary>
		/// Set only by ChooseFont after the user confirms a font. SaveSettings checks it before its
		/// first group of font writes, and ApplyInitialState clears it.
		/// </summary>
		private bool fontChanged;
		private TabControl optionsTabs;
		private TabPage generalTab;
		private GroupBox fontGroup;
		private Button browseFontButton;
		private Label fontLabel;
		private TextBox nameTextBox;
		private Label nameLabel;
		private CheckBox generalCheck1;
		private CheckBox generalCheck2;
		private CheckBox generalCheck3;
		private CheckBox generalCheck4;
		private CheckBox generalCheck5;
		private CheckBox generalCheck6;
		private CheckBox generalCheck7;
		private CheckBox generalCheck8;
		private Label resultsetFontsLabel;
		private GroupBox parameterSet2Group;
		private CheckBox multiThreadedCheck;
		private CheckBox reestablishConnectionCheck;
		private CheckBox sizeCheck3;
		private TextBox sizeTextBox1;
		private TextBox sizeTextBox2;
		private TextBox sizeTextBox3;
		private CheckBox sizeCheck4;
		private TextBox sizeTextBox4;
		private TextBox sizeTextBox5;
		private Label returnRecordsLabel;
		private Label parameterStringLabel;
		private Label maxExportErrorsLabel;
		private Label refreshRateLabel;
		private Label browseRecordsLabel;
		private TabPage editorTab;
		private GroupBox editorGroup;
		private ScintillaNET.Scintilla codePreview;
		private GroupBox elementsGroup;
		private ListBox styleList;
		private GroupBox styleOptionsGroup;
		private CheckBox underlineCheck;
		private CheckBox italicCheck;
		private CheckBox boldCheck;
		private Label backgroundColorLabel;
		private Label fontSizeComboLabel;
		private ComboBox fontSizeCombo;
		private Label fontFamilyLabel;
		private ComboBox fontFamilyCombo;
		private Label colorLabel;
		private TabPage editorOptionsTab;
		private TextBox valueTextBox1;
		private TextBox valueTextBox2;
		private Label tabStopsLabel;
		private Label blockIndentLabel;
		private GroupBox editorOptionsGroup;
		private CheckBox treeCheck1;
		private CheckBox cutCopyEnablesCheck;
		private CheckBox doubleClickLineCheck;
		private CheckBox searchHighlightCheck;
		private CheckBox draggingCheck;
		private CheckBox selectionCheck;
		private CheckBox overwriteBlocksCheck;
		private CheckBox lineNumbersGutterCheck;
		private CheckBox persistentBlocksCheck;
		private CheckBox keepTrailingBlanksCheck;
		private CheckBox cursorBeyondEolCheck;
		private CheckBox cursorBeyondEofCheck;
		private CheckBox groupUndoCheck;
		private CheckBox cursorThroughTabsCheck;
		private CheckBox matchingBracketsCheck;
		private CheckBox showGutterCheck;
		private CheckBox backspaceUnindentsCheck;
		private CheckBox optimalFillCheck;
		private CheckBox smartTabCheck;
		private CheckBox treeCheck20;
		private CheckBox insertModeCheck;
		private CheckBox autoIndentCheck;
		private TabPage dataTab;
		private GroupBox dataGroup;
		private TextBox dataTextBox1;
		private TextBox dataTextBox2;
		private TextBox dataTextBox3;
		private Label dataLabel1;
		private Label dataLabel2;
		private Label dataLabel3;
		private Label dataMessageLabel;
		private Label dataLabel4;
		private ComboBox dataLookupCombo;
		private Label dataLabel5;
		private GroupBox intelliTipsGroup;
		private TextBox lookupTextBox;
		private Label delayTimeLabel;
		private CheckBox ignoreSystemTablesCheck;
		private CheckBox lookupCheck2;
		private CheckBox assignAliasesCheck;
		private CheckBox autoIntelliTipsCheck;
		private TabPage advancedOptionsTab;
		private GroupBox additionalOptionsGroup;
		private TextBox registrationTextBox1;
		private Label bufferSizeLabel;
		private TextBox registrationTextBox2;
		private Label gridCellSizeLabel;
		private CheckBox drillDownCheck;
		private CheckBox logQueriesCheck;
		private CheckBox quickMathCheck;
		private CheckBox registrationCheck4;
		private CheckBox fetchBlobsCheck;
		private GroupBox emailServerGroup;
		private ComboBox requestTypeCombo;
		private Label requestTypeLabel;
		private TextBox requestNameTextBox;
		private Label emailRecipientsLabel;
		private TextBox requestEmailTextBox;
		private Label requestEmailLabel;
		private TextBox requestPhoneTextBox;
		private Label requestPhoneLabel;
		private TextBox requestNumberTextBox;
		private Label requestNumberLabel;
		private TextBox requestCompanyTextBox;
		private Label requestCompanyLabel;
		private TextBox requestCityTextBox;
		private Label requestCityLabel;
		private TextBox requestCountryTextBox;
		private Label requestCountryLabel;
		private TransparentImageButton cancelButton;
		private TransparentImageButton acceptButton;
		private ColorPicker backColorPicker;
		private ColorPicker foreColorPicker;
		private TransparentImageButton helpButton;
		private CheckBox duplicateNameCheck;
		private CheckBox autoCatalogSwitchCheck;
		private CheckBox displayNullsCheck;
		private CheckBox odbcComplianceCheck;
		private CheckBox autoSaveSessionsCheck;
		private TextBox maxRowsTextBox;
		private Label historyRecordCountLabel;
		private CheckBox archSpecificExtensionsCheck;
		private CheckBox autoWrapCheck;
		private CheckBox dataCheck3;
		private CheckBox lazyFetchCheck;
		private CheckBox dataCheck4;
		private CheckBox disableNewsCheck;
		private CheckBox keepAliveCheck;
		private CheckBox ignoreBinaryCheck;
		private TextBox maxObjectsTextBox;
		private Label maxObjectsLabel;
		private CheckBox aiLoggingCheck;

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Order matters here. InitializeEditor must run before ApplyInitialState, which reads
		/// editorStyles.FontName and Size. Both combo boxes must be filled before ShowForSettings
		/// calls LoadSettings, which sets their SelectedIndex. Setting CancelButton and
		/// AcceptButton ties the Esc and Enter keys to those two buttons.
		/// </summary>
		public OptionsForm() {
			InitializeComponents();
			this.ApplyLocalizedText();
			this.InitializeEditor();
			this.PopulateDataLookupModes();
			this.PopulateRequestTypes();
			this.HideUnusedTab();
			this.ApplyInitialState();
			CancelButton = cancelButton;
			AcceptButton = acceptButton;
		}

		/// <summary>
		/// Reads editorStyles, so it depends on InitializeEditor having run. A font name is
		/// preselected only when it is non-empty, and a size only when it is above zero.
		/// </summary>
		private void ApplyInitialState() {
			StartPosition = FormStartPosition.CenterParent;
			// A hidden group keeps its controls working: the dataGroup values are still filled by
			// LoadSettings and read by SaveSettings.
			dataGroup.Visible = false;
			cancelButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.CancelIcon);
			acceptButton.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.awU);
			this.Text = WinSQL.Properties.Strings.OptionsConfigurationInWinsql;
			if (!String.IsNullOrEmpty(editorStyles.FontName)) {
				fontFamilyCombo.SelectedItem = editorStyles.FontName;
			}
			if (editorStyles.Size > 0) {
				fontSizeCombo.SelectedItem = (editorStyles.Size.ToString() ?? LazyStringTable.E());
			}
			// All key filters are attached here, after InitializeComponents has created the boxes.
			// sizeTextBox2, dataTextBox2, dataTextBox3, valueTextBox1, valueTextBox2,
			// registrationTextBox1 and maxObjectsTextBox get none here, though SaveSettings
			// converts their text to numbers.
			nameTextBox.LostFocus += ValidateNameOnLeave;
			maxRowsTextBox.KeyPress += new KeyPressEventHandler(FilterNumericKeys);
			sizeTextBox5.KeyPress += new KeyPressEventHandler(FilterNumericKeys);
			sizeTextBox4.KeyPress += new KeyPressEventHandler(FilterNumericKeys);
			dataTextBox1.KeyPress += new KeyPressEventHandler(FilterNumericKeys);
			sizeTextBox1.KeyPress += new KeyPressEventHandler(FilterNumericKeys);
			lookupTextBox.KeyPress += new KeyPressEventHandler(FilterNumericKeys);
			requestNumberTextBox.KeyPress += new KeyPressEventHandler(FilterNumericKeys);
			registrationTextBox2.KeyPress += new KeyPressEventHandler(FilterNumericKeys);

            // Cleared after the setup above, so a fresh form counts as having no font chosen in
            // the dialog.
            fontChanged = false;
        }
        
        /// <summary>
        /// KeyPress filter that marks a key handled, so it is dropped, unless the key is a digit, a
        /// control character such as Backspace, '.' or '-'. For example '7' and '-' reach the box
        /// and 'a' does not. Text like "1.5" can still be typed and is later passed to the integer
        /// parsing in SaveSettings or SubmitRegistration.
        /// </summary>
        private void FilterNumericKeys(object h, KeyPressEventArgs i)
        {

            i.Handled = !char.IsDigit(i.KeyChar) && !char.IsControl(i.KeyChar) && i.KeyChar != '.' && i.KeyChar != '-';
        }

        /// <summary>
        /// Adds the three lookup modes at positions 0 to 2. LoadSettings and SaveSettings store
        /// that position through settings.ae() and settings.e(int), and DataLookupModeChanged
        /// compares the selected text with these same three strings.
        /// </summary>
        private void PopulateDataLookupModes() {
			dataLookupCombo.Items.Add(LazyStringTable.zr());
			dataLookupCombo.Items.Add(LazyStringTable.zS());
			dataLookupCombo.Items.Add(LazyStringTable.zs());
		}

		/// <summary>
		/// Positions 0 and 1 are stored through settings.aJ() and settings.H(int).
		/// SubmitRegistration passes whether the position is above 0 to MailSender.
		/// </summary>
		private void PopulateRequestTypes() {
			requestTypeCombo.Items.Add(LazyStringTable.rg());
			requestTypeCombo.Items.Add(LazyStringTable.zT());
		}

        /// <summary>
        /// Closes without saving: saved stays false, so ShowForSettings returns false.
        /// StyleManager.SaveEditorStyles is not called on this path.
        /// </summary>
        private void CloseForm(object h, System.EventArgs i)
        {

            Close();
        }

		/// <summary>
		/// If SaveSettings throws, the message is logged, saved stays false and the form stays
		/// open. Setters called before the failing line have already written into settings.
		/// </summary>
		private void SaveAndClose(object h, System.EventArgs i) {
            try
            {
                this.SaveSettings();
				saved = true;
				Close();
			} catch (System.Exception j) {
				Logger.a(LazyStringTable.zt() + j.Message);
			}
		}

		/// <summary>
		/// Opens a FontDialog on the current label font. Only OK changes anything: it sets
		/// fontChanged, puts the new font on the label and builds a caption from the name and size.
		/// SaveSettings later reads the font back from fontLabel.Font, not from the dialog.
		/// </summary>
		private void ChooseFont(object h, System.EventArgs i) {
			FontDialog j = new FontDialog() {
				Font = fontLabel.Font
			};
			if (!(j.ShowDialog() == DialogResult.OK)) {
			} else {
				fontChanged = true;
				fontLabel.Font = j.Font;
				fontLabel.Text = j.Font.Name + LazyStringTable.Rh() + j.Font.Size.ToString() + LazyStringTable.zU();
			}
		}

		/// <summary>
		/// The selected item is an EditorStyle held in editorStyles.Styles, so setting Bold changes
		/// the stored style, and ApplyStyles then redraws the whole preview. With nothing selected,
		/// the check change is ignored. ItalicChanged and UnderlineChanged follow the same steps.
		/// </summary>
		private void BoldChanged(object h, System.EventArgs i) {
			WinSQL.ScintillaUtils.EditorStyle j = styleList.SelectedItem as WinSQL.ScintillaUtils.EditorStyle;
			if (j != null) {
				j.Bold = boldCheck.Checked;
				StyleManager.ApplyStyles(codePreview, editorStyles);
			}
		}

		private void ItalicChanged(object h, System.EventArgs i) {
			WinSQL.ScintillaUtils.EditorStyle j = styleList.SelectedItem as WinSQL.ScintillaUtils.EditorStyle;
			if (j != null) {
				j.Italic = italicCheck.Checked;
				StyleManager.ApplyStyles(codePreview, editorStyles);
			}
		}

		private void UnderlineChanged(object h, System.EventArgs i) {
			WinSQL.ScintillaUtils.EditorStyle j = styleList.SelectedItem as WinSQL.ScintillaUtils.EditorStyle;
			if (j != null) {
				j.Underline = underlineCheck.Checked;
				StyleManager.ApplyStyles(codePreview, editorStyles);
			}
		}

		/// <summary>
		/// Picks the mode by comparing the selected text with the strings added in
		/// PopulateDataLookupModes. The first mode disables the three lookup labels and boxes, and
		/// the other two enable them, each with its own message. A selection matching none of them
		/// leaves every control as it was. The three boxes are still loaded and saved while
		/// disabled.
		/// </summary>
		private void DataLookupModeChanged(object h, System.EventArgs i) {
			if (System.Convert.ToString(dataLookupCombo.SelectedItem) == LazyStringTable.zr()) {
				dataMessageLabel.Text = WinSQL.Properties.Strings.DataLookupIsDisabledYouWillNotSeeTheDataTabInIntel;
				dataLabel3.Enabled = false;
				dataLabel1.Enabled = false;
				dataLabel2.Enabled = false;
				dataTextBox3.Enabled = false;
				dataTextBox2.Enabled = false;
				dataTextBox1.Enabled = false;
			} else if (System.Convert.ToString(dataLookupCombo.SelectedItem) == LazyStringTable.zS()) {
				dataMessageLabel.Text = WinSQL.Properties.Strings.DataLookupIsEnabledForEveryFieldChoosingThisOption;
				dataLabel3.Enabled = true;
				dataLabel1.Enabled = true;
				dataLabel2.Enabled = true;
				dataTextBox3.Enabled = true;
				dataTextBox2.Enabled = true;
				dataTextBox1.Enabled = true;
			} else if (System.Convert.ToString(dataLookupCombo.SelectedItem) == LazyStringTable.zs()) {
				dataMessageLabel.Text = LazyStringTable.zu();
				dataLabel3.Enabled = true;
				dataLabel1.Enabled = true;
				dataLabel2.Enabled = true;
				dataTextBox3.Enabled = true;
				dataTextBox2.Enabled = true;
				dataTextBox1.Enabled = true;
			}
		}

		/// <summary>
		/// Must be called on a constructed form. LoadSettings runs before UpdateFeatureStates, so a
		/// check box disabled there still shows its stored value. ShowDialog blocks until the form
		/// closes, owned by MainForm.GetInstance(), and the method then returns true only if
		/// SaveAndClose completed.
		/// </summary>
		public bool ShowForSettings(FontSpec h) {
			settings = h;
			saved = false;
			this.LoadSettings();
			this.UpdateFeatureStates();
			ShowDialog(MainForm.GetInstance());
			return saved;
		}

		/// <summary>
		/// Enables the five checks from the result of Logger.d(). While disabled they keep the
		/// value LoadSettings put in them, and SaveSettings writes that value back unchanged.
		/// </summary>
		private void UpdateFeatureStates() {
			autoIntelliTipsCheck.Enabled = Logger.d();
			quickMathCheck.Enabled = Logger.d();
			drillDownCheck.Enabled = Logger.d();
			logQueriesCheck.Enabled = Logger.d();
			registrationCheck4.Enabled = Logger.d();
		}

		/// <summary>
		/// editorStyles is null until InitializeEditor assigns it, so a selection event before that
		/// is ignored. The chosen family applies to the whole style set, not just the selected
		/// element.
		/// </summary>
		private void FontFamilyChanged(object h, System.EventArgs i) {
			if (editorStyles != null) {
				editorStyles.FontName = fontFamilyCombo.SelectedItem.ToString();
				StyleManager.ApplyStyles(codePreview, editorStyles);
			}
		}

		/// <summary>
		/// Runs on LostFocus. The box is ticked when the trimmed name matches LazyStringTable.zV()
		/// ignoring case and the untrimmed text differs, case-sensitively, from the stored name
		/// settings.l(). This handler only ever ticks the box; an empty name or any other text
		/// leaves it as it is.
		/// </summary>
		private void ValidateNameOnLeave(object h, System.EventArgs i) {
			if (String.IsNullOrEmpty(nameTextBox.Text)) {
				
			} else if ((nameTextBox.Text.Trim().Equals(LazyStringTable.zV(), StringComparison.OrdinalIgnoreCase) && !settings.l().Equals(nameTextBox.Text))) {
				duplicateNameCheck.Checked = true;
			}
		}

		/// <summary>
		/// Fields are checked in the order name, country, number, phone, email. RequireText shows a
		/// message for the first empty one and the method stops, so one click gives at most one
		/// prompt. City and company may be empty.
		/// </summary>
		private void SubmitRegistration(object h, System.EventArgs i) {
			if (!this.RequireText(requestNameTextBox, LazyStringTable.zv())) return;
			if (!this.RequireText(requestCountryTextBox, LazyStringTable.zW())) return;
			if (!this.RequireText(requestNumberTextBox, LazyStringTable.zw())) return;
			if (!this.RequireText(requestPhoneTextBox, LazyStringTable.zX())) return;
			if (!this.RequireText(requestEmailTextBox, LazyStringTable.zx())) return;
			// Both texts come from LazyStringTable; the second has the current local time
			// appended, formatted with zZ().
			string j = LazyStringTable.zY();
			string k = LazyStringTable.zy() + System.DateTime.Now.ToString(LazyStringTable.zZ());
			// Logger.A(this, true) and Logger.A(this, false) bracket the send. Both result
			// branches make the false call before showing their message.
			Logger.A(this, true);
			// int.Parse reads the untrimmed text, so a value the key filter lets through but
			// int.Parse rejects, such as "1.5", throws from this handler. A request type at
			// position 1 passes true; position 0 or no selection passes false.
			MailSender l = new MailSender(requestCountryTextBox.Text, int.Parse(requestNumberTextBox.Text), requestCityTextBox.Text, requestCompanyTextBox.Text, (requestTypeCombo.SelectedIndex > 0));
			// Send returns a success flag. On failure its lastError text is appended to the
			// message shown.
			if (l.Send(requestNameTextBox.Text, LazyStringTable.E(), LazyStringTable.E(), requestPhoneTextBox.Text, requestEmailTextBox.Text, j, k, false, null)) {
				Logger.A(this, false);
				Logger.A(this, LazyStringTable.zz(), LazyStringTable.aI());
			} else {
				Logger.A(this, false);
				Logger.A(this, LazyStringTable.sf() + l.lastError, LazyStringTable.aAA());
			}
		}

		/// <summary>
		/// Removing the page only takes it off screen. Its check boxes and text boxes still exist,
		/// LoadSettings still fills them and SaveSettings still reads them, so their stored values
		/// pass through unchanged.
		/// </summary>
		private void HideUnusedTab() {
			optionsTabs.Controls.Remove(editorOptionsTab);
		}

		/// <summary>
		/// Copies every stored value into a control. SaveSettings writes them back with setters
		/// whose names differ from these getters: sizeTextBox5 is read with settings.B() and
		/// written with settings.A(int). A new option therefore needs both sides added by hand.
		/// </summary>
		private void LoadSettings() {
			sizeTextBox5.Text = System.Convert.ToString(settings.B());
			sizeTextBox4.Text = System.Convert.ToString(settings.b());
			sizeTextBox3.Text = System.Convert.ToString(settings.C());
			sizeTextBox2.Text = System.Convert.ToString(settings.c());
			sizeTextBox1.Text = System.Convert.ToString(settings.D());
			sizeCheck3.Checked = settings.d();
			sizeCheck4.Checked = settings.E();
			odbcComplianceCheck.Checked = settings.e();
			reestablishConnectionCheck.Checked = settings.F();
			multiThreadedCheck.Checked = settings.g();
			displayNullsCheck.Checked = settings.H();
			fontLabel.Font = settings.CreateFont();
			generalCheck8.Checked = settings.j();
			generalCheck4.Checked = settings.K();
			generalCheck5.Checked = settings.k();
			generalCheck6.Checked = settings.L();
			nameTextBox.Text = settings.l();
			generalCheck7.Checked = settings.M();
			generalCheck3.Checked = settings.m();
			duplicateNameCheck.Checked = settings.N();
			generalCheck2.Checked = settings.O();
			generalCheck1.Checked = settings.o();
			autoCatalogSwitchCheck.Checked = settings.P();
			autoSaveSessionsCheck.Checked = settings.f();
			archSpecificExtensionsCheck.Checked = settings.G();
			dataCheck3.Checked = settings.J();
			dataCheck4.Checked = settings.n();
			// These options come from the WinSqlPref singleton instead of the FontSpec;
			// SaveSettings assigns them there and then calls its Save().
			lazyFetchCheck.Checked = WinSqlPref.GetInstance().LazyFetchCatalog;
			aiLoggingCheck.Checked = WinSqlPref.GetInstance().IsAiLoggingEnabled();
			disableNewsCheck.Checked = WinSqlPref.GetInstance().DisableNews;
            keepAliveCheck.Checked = WinSqlPref.GetInstance().RunKeepAliveQueries;
			ignoreBinaryCheck.Checked = WinSqlPref.GetInstance().IgnoreBinaryFieldsWhenExportingCreateTableStmt;
			maxObjectsTextBox.Text = WinSqlPref.GetInstance().MaxObjectsInCatalog.ToString();
			autoIndentCheck.Checked = settings.Q();
			insertModeCheck.Checked = settings.q();
			treeCheck20.Checked = settings.R();
			smartTabCheck.Checked = settings.r();
			optimalFillCheck.Checked = settings.S();
			backspaceUnindentsCheck.Checked = settings.s();
			showGutterCheck.Checked = settings.T();
			matchingBracketsCheck.Checked = settings.t();
			cursorThroughTabsCheck.Checked = settings.U();
			groupUndoCheck.Checked = settings.u();
			cursorBeyondEofCheck.Checked = settings.V();
			cursorBeyondEolCheck.Checked = settings.v();
			keepTrailingBlanksCheck.Checked = settings.W();
			persistentBlocksCheck.Checked = settings.w();
			lineNumbersGutterCheck.Checked = settings.X();
			overwriteBlocksCheck.Checked = settings.x();
			selectionCheck.Checked = settings.Y();
			draggingCheck.Checked = settings.y();
			searchHighlightCheck.Checked = settings.Z();
			doubleClickLineCheck.Checked = settings.z();
			cutCopyEnablesCheck.Checked = settings.aA();
			treeCheck1.Checked = settings.aa();
			autoWrapCheck.Checked = settings.aa();
			valueTextBox2.Text = System.Convert.ToString(settings.aB());
			valueTextBox1.Text = System.Convert.ToString(settings.ab());
			autoIntelliTipsCheck.Checked = settings.aC();
			lookupTextBox.Text = System.Convert.ToString(settings.ac());
			assignAliasesCheck.Checked = settings.aD();
			lookupCheck2.Checked = settings.ad();
			ignoreSystemTablesCheck.Checked = settings.aE();
			// SelectedIndex must be -1 or a valid position, which is 0 to 2 for the lookup modes
			// filled in the constructor. A stored value outside that range throws
			// ArgumentOutOfRangeException.
			dataLookupCombo.SelectedIndex = settings.ae();
			dataTextBox3.Text = System.Convert.ToString(settings.aF());
			dataTextBox2.Text = System.Convert.ToString(settings.af());
			dataTextBox1.Text = System.Convert.ToString(settings.aG());
			requestCountryTextBox.Text = settings.aH();
			requestCityTextBox.Text = settings.ah();
			requestCompanyTextBox.Text = settings.aI();
			requestNumberTextBox.Text = settings.ai().ToString() ?? LazyStringTable.E();
			// Same range rule: -1, or 0 or 1 for the two request types.
			requestTypeCombo.SelectedIndex = settings.aJ();
			requestPhoneTextBox.Text = settings.aj();
			requestEmailTextBox.Text = settings.aK();
			requestNameTextBox.Text = settings.ak();
			fetchBlobsCheck.Checked = settings.aL();
			registrationCheck4.Checked = settings.al();
			quickMathCheck.Checked = settings.aM();
			logQueriesCheck.Checked = settings.am();
			drillDownCheck.Checked = settings.aN();
			registrationTextBox2.Text = System.Convert.ToString(settings.an());
			registrationTextBox1.Text = System.Convert.ToString(settings.aO());
			maxRowsTextBox.Text = settings.ao().ToString() ?? LazyStringTable.E();
		}

		/// <summary>
		/// Builds the preview text by joining six LazyStringTable strings with Logger.Ma, loads
		/// both color pickers with FileHelper.D(), and lets StyleManager.ApplyEditorStyles style
		/// the preview and return the style set. editorStyles must be assigned before the three
		/// Populate calls, since PopulateStyleList reads editorStyles.Styles.
		/// </summary>
		private void InitializeEditor() {
			string h = LazyStringTable.aAa() + Logger.Ma + LazyStringTable.aAB() + Logger.Ma + LazyStringTable.aAb() + Logger.Ma + LazyStringTable.aAC() + Logger.Ma + LazyStringTable.aAc() + Logger.Ma + LazyStringTable.aAD();
			codePreview.Text = h;
			backColorPicker.Items.Clear();
			backColorPicker.Items.AddRange(FileHelper.D());
			foreColorPicker.Items.Clear();
			foreColorPicker.Items.AddRange(FileHelper.D());
			editorStyles = StyleManager.ApplyEditorStyles(codePreview);
			CacheEntries = new Dictionary<string, StringMap>();
			
			this.PopulateFontSizes();
			this.PopulateFontFamilies();
			this.PopulateStyleList();
        }

		/// <summary>
		/// Skips the change when the picker's A() returns null. Color.FromName turns the picker's
		/// name into a Color, and for an unknown name it gives a color with all components zero
		/// instead of throwing. The selected style is then changed and the preview redrawn.
		/// </summary>
		private void BackColorChanged(object h, System.EventArgs i) {
			if (backColorPicker.A() != null) {
				WinSQL.ScintillaUtils.EditorStyle j = styleList.SelectedItem as WinSQL.ScintillaUtils.EditorStyle;
				if (j != null) {
					j.BackColor = System.Drawing.Color.FromName(backColorPicker.A());
					StyleManager.ApplyStyles(codePreview, editorStyles);
				}
			}
		}

		/// <summary>
		/// Copies the selected style into the editing controls. The fore color goes through
		/// StyleManager.ToColorName. The back color is treated the same way unless its name is
		/// empty or equals Rj(), in which case the picker gets BU() instead.
		/// </summary>
		private void RefreshStyleColors(object h, System.EventArgs i) {
			WinSQL.ScintillaUtils.EditorStyle j = styleList.SelectedItem as WinSQL.ScintillaUtils.EditorStyle;
			if (j != null) {
				foreColorPicker.A(StyleManager.ToColorName(j.ForeColor.Name));
				if ((string.IsNullOrEmpty(j.BackColor.Name) || j.BackColor.Name.Equals(LazyStringTable.Rj()))) {
					backColorPicker.A(LazyStringTable.BU());
				} else {
					backColorPicker.A(StyleManager.ToColorName(j.BackColor.Name));
				}
				underlineCheck.Checked = j.Underline;
				boldCheck.Checked = j.Bold;
				italicCheck.Checked = j.Italic;
			}
		}

		/// <summary>
		/// The combo holds "8" to "15", so TryParse normally succeeds. Text that fails to parse
		/// leaves the size and the preview unchanged.
		/// </summary>
		private void FontSizeChanged(object h, System.EventArgs i) {
			if (editorStyles != null) {
				int k;
                if (int.TryParse(fontSizeCombo.SelectedItem.ToString(), out k))
                {
                    editorStyles.Size = k;
					StyleManager.ApplyStyles(codePreview, editorStyles);
				}
			}
		}

		private void ForeColorChanged(object h, System.EventArgs i) {
			if (foreColorPicker.A() != null) {
				WinSQL.ScintillaUtils.EditorStyle j = styleList.SelectedItem as WinSQL.ScintillaUtils.EditorStyle;
				if (j != null) {
					j.ForeColor = System.Drawing.Color.FromName(foreColorPicker.A());
					StyleManager.ApplyStyles(codePreview, editorStyles);
				}
			}
		}

		/// <summary>
		/// Adds the same EditorStyle objects, not copies, so edits made through the list change
		/// editorStyles. Styles must hold at least one entry, because selecting index 0 on an empty
		/// list throws ArgumentOutOfRangeException.
		/// </summary>
		private void PopulateStyleList() {
			List<WinSQL.ScintillaUtils.EditorStyle> h = editorStyles.Styles;
			foreach (WinSQL.ScintillaUtils.EditorStyle j in h) {
				styleList.Items.Add(j);
			}
			styleList.SelectionMode = SelectionMode.One;
			styleList.SelectedIndex = 0;
		}

		private void PopulateFontFamilies() {
			foreach (System.Drawing.FontFamily j in System.Drawing.FontFamily.Families) {
				fontFamilyCombo.Items.Add(j.Name);
			}
		}

		/// <summary>
		/// Adds sizes 8 through 15 as strings, since the loop stops before 16. ApplyInitialState
		/// selects the stored size by its string form.
		/// </summary>
		private void PopulateFontSizes() {
			for (int h = 8; h < 16; h++) {
				fontSizeCombo.Items.Add(h.ToString());
			}
		}

		/// <summary>
		/// Writes every control back in one pass. Setters are overloaded by argument type, so
		/// settings.B(int), settings.B(bool) and settings.B(string) store different options; check
		/// the argument type when editing a line. Numeric boxes follow one pattern: trimmed text
		/// equal to LazyStringTable.E() becomes 0, and anything else goes through Convert.ToInt32.
		/// That call throws FormatException on text like "1.5" and OverflowException above
		/// Int32.MaxValue.
		/// </summary>
		private void SaveSettings() {
			settings.A(sizeTextBox5.Text.Trim() == LazyStringTable.E() ? 0 : System.Convert.ToInt32(sizeTextBox5.Text.Trim()));
			settings.a(sizeTextBox4.Text.Trim() == LazyStringTable.E() ? 0 : System.Convert.ToInt32(sizeTextBox4.Text.Trim()));
			// sizeTextBox3 is stored as its trimmed text, with no number conversion.
			settings.A(sizeTextBox3.Text.Trim());
			settings.B(sizeTextBox2.Text.Trim() == LazyStringTable.E() ? 0 : System.Convert.ToInt32(sizeTextBox2.Text.Trim()));
			settings.b(sizeTextBox1.Text.Trim() == LazyStringTable.E() ? 0 : System.Convert.ToInt32(sizeTextBox1.Text.Trim()));
			settings.a(sizeCheck3.Checked);
			settings.B(sizeCheck4.Checked);
			settings.b(odbcComplianceCheck.Checked);
			settings.C(reestablishConnectionCheck.Checked);
			settings.d(multiThreadedCheck.Checked);
			settings.E(displayNullsCheck.Checked);

			// Entered only after ChooseFont confirmed a font.
			if (fontChanged) {
				settings.FontFamily(fontLabel.Font.Name);
				settings.FontSize((int)fontLabel.Font.Size);
				settings.Bold(fontLabel.Font.Bold);
			}
			settings.f(generalCheck8.Checked);
			settings.G(generalCheck4.Checked);
			settings.g(generalCheck5.Checked);
			settings.H(generalCheck6.Checked);
			// The name is saved trimmed, while ValidateNameOnLeave compares the untrimmed text
			// against the stored value.
			settings.B(nameTextBox.Text.Trim());
			settings.h(generalCheck7.Checked);
			settings.i(duplicateNameCheck.Checked);
			settings.I(generalCheck3.Checked);
			settings.j(generalCheck2.Checked);
			settings.K(generalCheck1.Checked);
			settings.k(autoCatalogSwitchCheck.Checked);

			// Save the font now.
			settings.FontFamily(fontLabel.Font.Name);
			settings.Bold(fontLabel.Font.Bold);
			settings.FontSize((int)fontLabel.Font.SizeInPoints);

			settings.c(autoSaveSessionsCheck.Checked);
			settings.D(archSpecificExtensionsCheck.Checked);
			settings.F(dataCheck3.Checked);
			settings.J(dataCheck4.Checked);
			// Persists the EditorStyle objects changed by the style handlers. Style edits reach
			// storage only on this save path.
			StyleManager.SaveEditorStyles(editorStyles);
			settings.L(autoIndentCheck.Checked);
			settings.l(insertModeCheck.Checked);
			settings.M(treeCheck20.Checked);
			settings.m(smartTabCheck.Checked);
			settings.N(optimalFillCheck.Checked);
			settings.n(backspaceUnindentsCheck.Checked);
			settings.O(showGutterCheck.Checked);
			settings.o(matchingBracketsCheck.Checked);
			settings.P(cursorThroughTabsCheck.Checked);
			settings.p(groupUndoCheck.Checked);
			settings.Q(cursorBeyondEofCheck.Checked);
			settings.q(cursorBeyondEolCheck.Checked);
			settings.R(keepTrailingBlanksCheck.Checked);
			settings.r(persistentBlocksCheck.Checked);
			settings.S(lineNumbersGutterCheck.Checked);
			settings.s(overwriteBlocksCheck.Checked);
			settings.T(selectionCheck.Checked);
			settings.t(draggingCheck.Checked);
			settings.U(searchHighlightCheck.Checked);
			settings.u(doubleClickLineCheck.Checked);
			settings.V(cutCopyEnablesCheck.Checked);
			settings.v(treeCheck1.Checked);
			settings.v(autoWrapCheck.Checked);
			settings.D(valueTextBox2.Text.Trim() == LazyStringTable.E() ? 0 : System.Convert.ToInt32(valueTextBox2.Text.Trim()));
			settings.d(valueTextBox1.Text.Trim() == LazyStringTable.E() ? 0 : System.Convert.ToInt32(valueTextBox1.Text.Trim()));
			settings.W(autoIntelliTipsCheck.Checked);
			settings.E(lookupTextBox.Text.Trim() == LazyStringTable.E() ? 0 : System.Convert.ToInt32(lookupTextBox.Text.Trim()));
			settings.w(assignAliasesCheck.Checked);
			settings.X(lookupCheck2.Checked);
			settings.x(ignoreSystemTablesCheck.Checked);
			// Stores SelectedIndex unchanged, including -1; LoadSettings later puts it back into
			// the combo.
			settings.e(dataLookupCombo.SelectedIndex);
			settings.F(dataTextBox3.Text.Trim() == LazyStringTable.E() ? 0 : System.Convert.ToInt32(dataTextBox3.Text.Trim()));
			settings.f(dataTextBox2.Text.Trim() == LazyStringTable.E() ? 0 : System.Convert.ToInt32(dataTextBox2.Text.Trim()));
			settings.G(dataTextBox1.Text.Trim() == LazyStringTable.E() ? 0 : System.Convert.ToInt32(dataTextBox1.Text.Trim()));
			settings.b(requestCountryTextBox.Text.Trim());
			settings.C(requestCityTextBox.Text.Trim());
			settings.c(requestCompanyTextBox.Text.Trim());
			// An empty box is stored as 0, which MailSender takes as its default port. Other
			// non-numeric text throws here. The exception is caught in SaveAndClose.
			settings.g(requestNumberTextBox.Text.Trim() == LazyStringTable.E() ? 0 : int.Parse(requestNumberTextBox.Text));
			// No selection (-1) is stored as 0, the first request type, so LoadSettings gets back
			// an index the combo accepts.
			settings.H(requestTypeCombo.SelectedIndex == -1 ? 0 : requestTypeCombo.SelectedIndex);
			settings.D(requestPhoneTextBox.Text.Trim());
			settings.d(requestEmailTextBox.Text.Trim());
			settings.E(requestNameTextBox.Text.Trim());
			// An empty maxRowsTextBox keeps the stored value, as the history needs a limit above
			// 0. Text such as "-" still throws in int.Parse.
			settings.i(maxRowsTextBox.Text.Trim() == LazyStringTable.E() ? settings.ao() : int.Parse(maxRowsTextBox.Text));
			settings.y(fetchBlobsCheck.Checked);
			settings.Z(registrationCheck4.Checked);
			settings.z(quickMathCheck.Checked);
			settings.aA(logQueriesCheck.Checked);
			settings.aa(drillDownCheck.Checked);
			settings.h(registrationTextBox2.Text.Trim() == LazyStringTable.E() ? 0 : System.Convert.ToInt32(registrationTextBox2.Text.Trim()));
			settings.I(registrationTextBox1.Text.Trim() == LazyStringTable.E() ? 0 : System.Convert.ToInt32(registrationTextBox1.Text.Trim()));
			// An empty box is stored as 0, which means no limit. Other text is read with int.Parse.
			WinSqlPref.GetInstance().MaxObjectsInCatalog = maxObjectsTextBox.Text.Trim() == LazyStringTable.E() ? 0 : int.Parse(maxObjectsTextBox.Text);
			WinSqlPref.GetInstance().IgnoreBinaryFieldsWhenExportingCreateTableStmt = ignoreBinaryCheck.Checked;
			WinSqlPref.GetInstance().LazyFetchCatalog = lazyFetchCheck.Checked;
            WinSqlPref.GetInstance().DisableNews = disableNewsCheck.Checked;
            WinSqlPref.GetInstance().RunKeepAliveQueries = keepAliveCheck.Checked;
			WinSqlPref.GetInstance().SetAiLoggingEnabled(aiLoggingCheck.Checked);
			// Runs after every WinSqlPref property above is assigned; if an earlier line throws,
			// this call is not reached.
			WinSqlPref.GetInstance().Save();
		}

		/// <summary>
		/// Returns false and shows the label text i followed by aAd() when the box has no text.
		/// Whitespace-only text counts as present.
		/// </summary>
		private bool RequireText(TextBox h, string i) {
			if (String.IsNullOrEmpty(h.Text)) {
				Logger.A(this, i + LazyStringTable.aAd());
				return false;
			} else
				return true;
		}

		/// <summary>
		/// Stricter than FilterNumericKeys: only digits and character code 8 (Backspace) pass, so
		/// '.', '-' and other control keys are dropped.
		/// </summary>
		private void FilterDigitKeys(object h, KeyPressEventArgs i) {
			if (!(char.IsDigit(i.KeyChar)) && !(i.KeyChar == 8))
				i.Handled = true;
		}
    }
}
