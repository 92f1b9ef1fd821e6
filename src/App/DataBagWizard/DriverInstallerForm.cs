/*
 * Presents the ODBC drivers known to DriverRegistry and lets the user register, unregister or
 * repair them. The two-argument constructor picks a mode. Select-only mode fills a plain
 * ImageListBox, and its install button launches a setup program. The other mode fills an
 * ImageCheckedListBox whose checked items are applied or removed in bulk, after which the list is
 * rebuilt. When the default drivers fail to load, the Shown event offers to download a driver
 * package, and the timer then polls the downloader until it completes. InstallIt then checks the
 * file's hash against the expected text before extracting and listing the drivers, and failures
 * along that path end in a prompt that offers to open a task manager shortcut.
 */
using System;
using System.Windows.Forms;
using App.Core;
using Controls;
using Data.Generation;

namespace App.DataBagWizard {
	public class DriverInstallerForm : System.Windows.Forms.Form {
		#region Var
			/// <summary>
			/// Set once in the constructor; it decides which list control exists, how the close and
			/// install buttons behave, and which list every later load, clear and selection read
			/// uses.
			/// </summary>
			private readonly bool selectOnly;
			
			private System.ComponentModel.IContainer components = null;
		
			/// <summary>
			/// Trimmed 32-character text fetched by InstallDrivers; InstallIt compares the
			/// downloaded file's hash to it.
			/// </summary>
			private string expectedHash;
			/// <summary>
			/// Assigned only when a download starts; OnTimer returns early while it is null, so
			/// timer ticks before a download do nothing.
			/// </summary>
			private DriverDownloader downloader;
			/// <summary>
			/// Set by LoadDrivers when the default drivers fail to load; OnShown reads it to decide
			/// whether to offer the download.
			/// </summary>
			private bool driversMissing;
			/// <summary>
			/// SetupControls creates only one of checkedList and driverList, according to
			/// selectOnly; the other stays null.
			/// </summary>
			private ImageCheckedListBox checkedList;
			/// <summary>
			/// Temporary path of the downloaded package; when it is null or empty, InstallIt
			/// reports a problem instead of verifying.
			/// </summary>
			private string zipPath;
			private ImageListBox driverList;
			private Panel pnlBottom;
			private TransparentImageButton btnInstall;
			private TransparentImageButton btnRemove;
			private TransparentImageButton btnClose;
			private Panel pnlMain;
			private Label lblHint;
			private StatusStrip statusStrip;
			private ToolStripStatusLabel statusLabel;
			private ToolStripProgressBar progress;
			/// <summary>
			/// Created inside the components container; once InstallDrivers enables it, it ticks
			/// every 500 ms.
			/// </summary>
			private Timer tmr;
		#endregion
		
		#region Literal
			/// <summary>
			/// Button captions read from resources when the form is constructed; SetupControls
			/// assigns them according to the mode.
			/// </summary>
			private readonly string fixText = WinSQL.Properties.Strings.Fix;
			private readonly string registerText = WinSQL.Properties.Strings.Register;
			private readonly string unregisterText = WinSQL.Properties.Strings.Unregister;
		#endregion
		
		#region Constructors
			/// <summary>
			/// Builds only the designer controls and localized texts; no list control is created
			/// and no button handlers are attached here.
			/// </summary>
			public DriverInstallerForm() {
				InitializeComponent();
				LocalizeForm();
			}

			/// <summary>
			/// The mode is stored before LoadStateInfo and SetupControls read it, and the list is
			/// built before the form appears, so OnShown already knows whether drivers were
			/// missing.
			/// </summary>
			public DriverInstallerForm(bool SelectOnly) {
				InitializeComponent();
				LocalizeForm();

				selectOnly = SelectOnly;

				LoadStateInfo();
				SetupControls();

				Shown += OnShown;
			}
		#endregion

		#region Class methods
			/// <summary>
			/// In select-only mode the close button only carries a Cancel dialog result, which
			/// closes a modal dialog; otherwise its click calls Close. Assigning CancelButton makes
			/// Esc act as that button in both modes.
			/// </summary>
			private void LoadStateInfo() {
				if (selectOnly == false) {
					btnClose.Click += OnClose;
				}
				else {
					btnClose.DialogResult = DialogResult.Cancel;
				} // else

				btnRemove.Click += OnRemove;
				btnInstall.Click += OnInstall;

				CancelButton = btnClose;
			} // LoadStateInfo

			/// <summary>
			/// In checkable mode, checks every item whose tag is a DriverEntry not in the Active
			/// state; untagged items and Active entries stay unchecked. Example: entries Active,
			/// Inactive and NotInstalled leave the first unchecked and check the other two.
			/// </summary>
			private void AutoCheckActiveItems() {
				if (selectOnly == true) {
					// Nothing todo.
				}
				else {
					for (int I = 0; I < checkedList.Items.Count; I++) {
						ListItem Item = checkedList.Items[I] as ListItem;

						if (Item == null) {
							// Nothing todo.
						}
						else {
							DriverEntry Temp = Item.GetTag() as DriverEntry;
							if (Temp == null || Temp.Kind == DriverState.Active) {
								// Nothing todo.
							}
							else {
								checkedList.SetItemChecked(I, true);
							} // else
						} // else
					} // for
				} // else
			} // AutoCheckActiveItems

		#region Events
			private void OnClose(object sender, EventArgs ea) { Close(); }

			/// <summary>
			/// Reads the selected item from whichever list the mode created and writes a status
			/// hint chosen by the entry's Kind; a null item or tag yields an error text rather than
			/// an exception.
			/// </summary>
			private void OnSelectionChange(object sender, EventArgs ea) {
				ListItem Item;

				if (selectOnly == true) {
					Item = driverList.SelectedItem as ListItem;
				}
				else {
					Item = checkedList.SelectedItem as ListItem;
				} // else

				if (Item == null) {
					statusLabel.Text = WinSQL.Properties.Strings.ErrorItemIsNull;
				}
				else {
					DriverEntry Holder = Item.GetTag() as DriverEntry;

					if (Holder == null) {
						statusLabel.Text = WinSQL.Properties.Strings.ErrorHolderIsNull;
					}
					else {
						string Status;

						if (Holder.Kind == DriverState.Active) {
							Status = WinSQL.Properties.Strings.RemoveableDriver;
						}
						else if (Holder.Kind == DriverState.NotInstalled) {
							// If the value stored under the driver path key is null, the
							// null-conditional call yields null and only the prefix text is shown.
							Status = WinSQL.Properties.Strings.PathNotFound + Holder.Values[WinSQL.Properties.Strings.DriverPathKey]?.ToString();
						}
						else if (Holder.Kind == DriverState.Inactive) {
							Status = WinSQL.Properties.Strings.DriverCanBeRegisteredOrRemovedIfYouWish;
						}
						else {
							Status = WinSQL.Properties.Strings.DriverCanBeRegistered;
						} // else

						statusLabel.Text = Status;
					} // else
				} // else
			} // OnSelectionChange

			/// <summary>
			/// In select-only mode, runs the setup program from the application folder and closes
			/// the form even when starting it failed, after showing the error; a missing file only
			/// warns and keeps the form open.
			/// </summary>
			private void OnInstall(object sender, EventArgs ea) {
				if (selectOnly == true) {
					// Run setup if any.
					string SetupPath = System.IO.Path.Combine(FileHelper.GetAppFolder(), WinSQL.Properties.Strings.SetupExe);
					if (System.IO.File.Exists(SetupPath)) {
						try {
							System.Diagnostics.Process.Start(SetupPath);
						}
						catch (Exception Er) {
							Logger.ShowError(this, Er.Message);
						} // catch


						Close();
					}
					else {
						Logger.ShowWarning(WinSQL.Properties.Strings.ThereWasNoAnyInstrumentalSetupPowerfulEnough + SetupPath + WinSQL.Properties.Strings.WasFound);
					} // else
				}
				else {
					// Feeds every checked non-Active entry to ApplyDriver, passing true only for
					// Inactive ones. A null return counts as a success, and any other return is an
					// error message. If any error occurred, all messages are shown together and
					// the count is not. Example: three checked items, one Active and two that
					// succeed, report 2 registered.
					int Counter = 0;
					var Items = checkedList.CheckedItems;

					var Master = new DriverRegistry();
					var Msg = new System.Text.StringBuilder();

					foreach (ListItem Item in Items) {
						DriverEntry Temp = Item.GetTag() as DriverEntry;
						if (Temp == null || Temp.Kind == DriverState.Active) {
							continue;
						}

						string Message = Master.ApplyDriver(Temp, Temp.Kind == DriverState.Inactive);
						if (Message != null) {
							Msg.Append(Message).Append(Logger.LineBreak);
						}
						else {
							Counter++;
						} // else
					} // foreach

					// Report.
					if (Msg.Length > 0) {
						Logger.ShowError(this, Msg.ToString());
					}
					else {
						Logger.ShowMessage(this, WinSQL.Properties.Strings.Registered + Counter.ToString() + WinSQL.Properties.Strings.DriversSuccessfully, WinSQL.Properties.Strings.InformationTitle);
					} // else

					// Items are recreated from the registry, so states and colors reflect the
					// changes and earlier checks are gone; nothing is auto-checked again here.
					ReloadDrivers();
				} // else
			} // OnInstall

			/// <summary>
			/// Unlike OnInstall, passes every checked entry to RemoveDriver whatever its Kind. Each
			/// null return adds one to the count, and collected messages replace the success
			/// report. Example: four checked items with one failure show only that failure's
			/// message.
			/// </summary>
			private void OnRemove(object sender, EventArgs ea) {
				int Counter = 0;
				var Items = checkedList.CheckedItems;

				var Master = new DriverRegistry();
				var Msg = new System.Text.StringBuilder();

				foreach (ListItem Item in Items) {
					DriverEntry Temp = Item.GetTag() as DriverEntry;

					string Message = Master.RemoveDriver(Temp);
					if (Message != null) {
						Msg.Append(Message).Append(Logger.LineBreak);
					}
					else {
						Counter++;
					} // else
				} // foreach

				// Report.
				if (Msg.Length > 0) {
					Logger.ShowError(this, Msg.ToString());
				}
				else {
					Logger.ShowMessage(this, WinSQL.Properties.Strings.Removed + Counter.ToString() + WinSQL.Properties.Strings.DriversSuccessfully, WinSQL.Properties.Strings.InformationTitle);
				} // else

				ReloadDrivers();
			} // OnRemove

			/// <summary>
			/// Runs only after the user confirms. The fetched text must be exactly 32 characters
			/// after trimming; null, empty or any other length stops here with the task manager
			/// prompt. Otherwise the package download to a new temp path is started with the
			/// downloader, and the timer is enabled to watch it.
			/// </summary>
			private void InstallDrivers() {
				if (Logger.Confirm(WinSQL.Properties.Strings.OdbcDriversMustBeDownloadedBeforeYouCanUseThemWoul, WinSQL.Properties.Strings.QuestionTitle)) {
					// Get expected hash.
					expectedHash = FileHelper.DownloadText(WinSQL.Properties.Strings.GithubLatestTagSha);
					if (string.IsNullOrEmpty(expectedHash) || !(expectedHash.Trim().Length == 32)) {
						// Safe on error.
						OpenTaskAsRuntimeProblem(WinSQL.Properties.Strings.GithubLatestTagShaTask);
					}
					else {
						expectedHash = expectedHash.Trim();
						zipPath = FileHelper.CreateTempFilePath(WinSQL.Properties.Strings.ZipFile, WinSQL.Properties.Strings.DriverpackZip);
						downloader = new DriverDownloader();

						Logger.Write(WinSQL.Properties.Strings.GithubDriverpackApi + zipPath);
						FileHelper.DownloadFile(WinSQL.Properties.Strings.GithubDriverpackDownload, zipPath, downloader);
						tmr.Enabled = true;

						statusLabel.Text = WinSQL.Properties.Strings.DownloadingDrivers;
					} // else
				} // if
			} // InstallDrivers

			/// <summary>
			/// Called from OnTimer once the download has completed. The steps run in order: path
			/// check, hash check, extraction into the driver folder, registry reload, package
			/// deletion, then listing; any failing step stops with the task manager prompt before
			/// the later ones run.
			/// </summary>
			private void InstallIt() {
				if (string.IsNullOrEmpty(zipPath)) {
					OpenTaskAsRuntimeProblem(WinSQL.Properties.Strings.RequestedFileNotExistsDueToRuntimeProblemWinsqlTasklist);
					return;
				}

				// check hash.
				string Hash = FileHelper.ComputeHash(zipPath);
				// Comparison ignores case, so hash text differing only in letter case still
				// matches.
				if (Hash.Equals(expectedHash, StringComparison.OrdinalIgnoreCase) == false) {
					OpenTaskAsRuntimeProblem(WinSQL.Properties.Strings.RequestedFileNotExistsDueToRuntimeProblemWinsqlTasklist);
					return;
				} // if

				// Extract zip.
				string Dest = FileHelper.GetDriverFolder(true);

				try {
					// Existing files are overwritten; a failed extraction lands in the catch below.
					if (FileHelper.ExtractZipArchive(zipPath, Dest) != 1) {
						// Any result other than 1 from the extractor becomes an exception, so the
						// catch below logs it and shows the invalid-drivers prompt.
						throw new System.IO.IOException(zipPath);
					} // if

					// reget drivers.
					var OM = new DriverRegistry();

					if (OM.LoadDefaultDrivers() == false) {
						OpenTaskAsRuntimeProblem(WinSQL.Properties.Strings.DriversNotFoundDueToSomeRuntimeIssueWinsqlTasklist);
						return;
					}
					else {
						// The package is deleted only after the registry reloads successfully; on
						// every failure path it stays at zipPath.
						System.IO.File.Delete(zipPath);
						// Register here.
						AddDriverItems(OM);
					} // else
				}
				catch (Exception Er) {
					Logger.Write(Logger.LogLevel.Error2, WinSQL.Properties.Strings.ProgramCanNotDownloadAndInstallTheDriversDu + Er.Message);
					OpenTaskAsRuntimeProblem(WinSQL.Properties.Strings.DriversFoundToBeInvalid);
				} // catch

			} // InstallIt

			/// <summary>
			/// Adds one item per registry entry to the current mode's list without clearing it, so
			/// ReloadDrivers clears first. Active entries get image index 234 and green text. Other
			/// kinds use index 10: dark gray for Inactive, red for NotInstalled, purple for
			/// NotOfficial and blue otherwise.
			/// </summary>
			private void AddDriverItems(DriverRegistry OM) {
				var Drivers = OM.GetDrivers();

				foreach (DriverEntry Driver in Drivers) {
					int Image = Driver.Kind == DriverState.Active ? 234 : 10;

					System.Drawing.Brush Color;
					if (Driver.Kind == DriverState.Active) {
						Color = System.Drawing.Brushes.Green;
					}
					else if (Driver.Kind == DriverState.Inactive) {
						Color = System.Drawing.Brushes.DarkGray;
					}
					else if (Driver.Kind == DriverState.NotInstalled) {
						Color = System.Drawing.Brushes.Red;
					}
					else if (Driver.Kind == DriverState.NotOfficial) {
						Color = System.Drawing.Brushes.MediumPurple;
					}
					else {
						Color = System.Drawing.Brushes.Blue;
					} // else

					var NewItem = new ListItem(Driver.GetKindLabel(), Driver.Name, Image, Driver, Color);
					if (selectOnly == true) {
						driverList.Items.Add(NewItem);
					}
					else {
						checkedList.Items.Add(NewItem);
					} // else
				} // foreach
			} // AddDriverItems

			/// <summary>
			/// Appends a question to the message; only a yes answer runs the task manager shortcut.
			/// </summary>
			private void OpenTaskAsRuntimeProblem(string ErrorMessage) {
				if (Logger.Confirm(ErrorMessage + WinSQL.Properties.Strings.DoYouWishToOpenTaskmanager, WinSQL.Properties.Strings.QuestionTitle) == true) {
					FileHelper.Run(WinSQL.Properties.Strings.TaskMgrShortCut);
				} // if
			} // OpenTaskAsRuntimeProblem

			/// <summary>
			/// Mirrors the downloader's Progress into the bar each tick. On completion it disables
			/// the timer before calling InstallIt, so later ticks cannot start a second install
			/// while InstallIt shows modal prompts.
			/// </summary>
			private void OnTimer(object sender, EventArgs ea) {
				if (downloader == null) {
					return;
				}

				progress.Value = downloader.Progress;
				if (downloader.Completed == true) {
					tmr.Enabled = false;
					progress.Value = 0;
					statusLabel.Text = WinSQL.Properties.Strings.DownloadingCompletedPreparingDrivers;

					// install.
					InstallIt();
				} // if
			} // OnTimer

			/// <summary>
			/// Offers the download only once the form is visible, so the confirmation appears over
			/// it; nothing happens when the drivers loaded normally.
			/// </summary>
			private void OnShown(object sender, EventArgs ea) {
				if (driversMissing == true) {
					InstallDrivers();
				} // if
			} // OnShown
		#endregion

		#region Re-Builders
			/// <summary>
			/// Clears the current mode's list and refills it from a new DriverRegistry; used during
			/// setup and after each install or remove.
			/// </summary>
			private void ReloadDrivers() {
				if (selectOnly == true) {
					driverList.Items.Clear();
				}
				else {
					checkedList.Items.Clear();
				} // else

				LoadDrivers();
			} // ReloadDrivers

			/// <summary>
			/// Leaves the list empty and sets driversMissing when the default drivers fail to load.
			/// </summary>
			private void LoadDrivers() {
				// Get available
				var Master = new DriverRegistry();

				// Is it inited.
				if (Master.LoadDefaultDrivers() == false) {
					driversMissing = true;
					return;
				} // if

				AddDriverItems(Master);
			} // LoadDrivers

			/// <summary>
			/// Runs right after InitializeComponent in both constructors; in the two-argument
			/// constructor, SetupControls then overwrites the status, hint and button captions for
			/// the chosen mode.
			/// </summary>
			private void LocalizeForm() {
				// Named controls.
				statusLabel.Text = WinSQL.Properties.Strings.Toolstripstatuslabel;

				btnClose.Text = WinSQL.Properties.Strings.Close;
				btnRemove.Text = WinSQL.Properties.Strings.Close;
				btnInstall.Text = WinSQL.Properties.Strings.Close;
				lblHint.Text = WinSQL.Properties.Strings.Label;
				statusStrip.Text = WinSQL.Properties.Strings.Statusstrip;

				this.Text = WinSQL.Properties.Strings.WinsqlOdbcDriverInstaller;
			} // LocalizeForm
		#endregion

		#region Helpers
			/// <summary>
			/// The list control must be created and added to pnlMain before ReloadDrivers clears
			/// and fills it, and auto-checking runs last so it sees the loaded items. Both modes
			/// route SelectedIndexChanged to OnSelectionChange.
			/// </summary>
			private void SetupControls() {
				statusLabel.Text = WinSQL.Properties.Strings.Ready;
				btnClose.Image = ImageCatalog.Default().GetImage(ImageCatalog.ImageKey.CancelIcon);

				if (selectOnly == true) {
					// Presentation mode.
					btnInstall.Image = ImageCatalog.Default().GetImage(ImageCatalog.ImageKey.ApplyIcon);
					btnInstall.Text = fixText;

					btnRemove.Visible = false;

					lblHint.Text = WinSQL.Properties.Strings.FollowingOdbcDriversWereFoundOnYourSystem;

					var ArrangedOM = new ImageListBox(){ Dock = DockStyle.Fill };
					ArrangedOM.Images = ImageCatalog.Default().GetImageList();
					this.driverList = ArrangedOM;

					pnlMain.Controls.Add(driverList);

					driverList.SelectedIndexChanged += this.OnSelectionChange;
				}
				else {
					// Selection mode.
					lblHint.Text = WinSQL.Properties.Strings.SelectTheDriversYouWishToInstallOrRemoteAndClickTh;

					btnInstall.Image = ImageCatalog.Default().GetImage(ImageCatalog.ImageKey.ApplyIcon);
					btnInstall.Text = registerText;

					btnRemove.Image = ImageCatalog.Default().GetImage(ImageCatalog.ImageKey.RemoveIcon);
					btnRemove.Text = unregisterText;

					var ArrangedOM = new ImageCheckedListBox(){ Dock = DockStyle.Fill };
					ArrangedOM.Images = ImageCatalog.Default().GetImageList();
					this.checkedList = ArrangedOM;
					checkedList.CreateContextMenu();

					pnlMain.Controls.Add(checkedList);

					checkedList.SelectedIndexChanged += this.OnSelectionChange;
				} // else

				ReloadDrivers();
				AutoCheckActiveItems();
			} // SetupControls
		#endregion
		
		/// <summary>
		/// Disposing components also disposes the timer, which was created inside that container.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		
		#region InitializeComponent
		/// <summary>
		/// Designer layout; the timer is wired to OnTimer here but stays disabled until
		/// InstallDrivers enables it.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			this.pnlBottom = new System.Windows.Forms.Panel();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.progress = new System.Windows.Forms.ToolStripProgressBar();
			this.btnInstall = new TransparentImageButton();
			this.btnRemove = new TransparentImageButton();
			this.btnClose = new TransparentImageButton();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.lblHint = new System.Windows.Forms.Label();
			this.tmr = new System.Windows.Forms.Timer(this.components);
			this.pnlBottom.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.statusStrip);
			this.pnlBottom.Controls.Add(this.btnInstall);
			this.pnlBottom.Controls.Add(this.btnRemove);
			this.pnlBottom.Controls.Add(this.btnClose);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 243);
			this.pnlBottom.Name = "panel1"; //$NON-NLS-1$
			this.pnlBottom.Size = new System.Drawing.Size(406, 78);
			this.pnlBottom.TabIndex = 0;
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusLabel,
			this.progress});
			this.statusStrip.Location = new System.Drawing.Point(0, 56);
			this.statusStrip.Name = "statusStrip"; //$NON-NLS-1$
			this.statusStrip.Size = new System.Drawing.Size(406, 22);
			this.statusStrip.TabIndex = 3;
			this.statusStrip.Text = "statusStrip"; //$NON-NLS-1$
			// 
			// statusLabel
			// 
			this.statusLabel.Name = "statusLabel"; //$NON-NLS-1$
			this.statusLabel.Size = new System.Drawing.Size(118, 17);
			this.statusLabel.Text = "toolStripStatusLabel1"; //$NON-NLS-1$
			// 
			// progress
			// 
			this.progress.Name = "progress"; //$NON-NLS-1$
			this.progress.Size = new System.Drawing.Size(100, 16);
			// 
			// btnInstall
			// 
			this.btnInstall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnInstall.Location = new System.Drawing.Point(299, 11);
			this.btnInstall.Name = "btnInstall"; //$NON-NLS-1$
			this.btnInstall.Size = new System.Drawing.Size(95, 28);
			this.btnInstall.TabIndex = 2;
			this.btnInstall.Text = "Close"; //$NON-NLS-1$
			this.btnInstall.TransparentColor = System.Drawing.Color.White;
			this.btnInstall.UseVisualStyleBackColor = true;
			// 
			// btnRemove
			// 
			this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRemove.Location = new System.Drawing.Point(198, 11);
			this.btnRemove.Name = "btnRemove"; //$NON-NLS-1$
			this.btnRemove.Size = new System.Drawing.Size(95, 28);
			this.btnRemove.TabIndex = 1;
			this.btnRemove.Text = "Close"; //$NON-NLS-1$
			this.btnRemove.TransparentColor = System.Drawing.Color.White;
			this.btnRemove.UseVisualStyleBackColor = true;
			// 
			// btnClose
			// 
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(16, 11);
			this.btnClose.Name = "btnClose"; //$NON-NLS-1$
			this.btnClose.Size = new System.Drawing.Size(95, 28);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close"; //$NON-NLS-1$
			this.btnClose.TransparentColor = System.Drawing.Color.White;
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// pnlMain
			// 
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlMain.Location = new System.Drawing.Point(0, 47);
			this.pnlMain.Name = "pnlMain"; //$NON-NLS-1$
			this.pnlMain.Size = new System.Drawing.Size(406, 196);
			this.pnlMain.TabIndex = 1;
			// 
			// lblHint
			// 
			this.lblHint.Location = new System.Drawing.Point(13, 5);
			this.lblHint.Name = "lblHint"; //$NON-NLS-1$
			this.lblHint.Size = new System.Drawing.Size(381, 32);
			this.lblHint.TabIndex = 2;
			this.lblHint.Text = "label1"; //$NON-NLS-1$
			// 
			// tmr
			// 
			this.tmr.Interval = 500;
			this.tmr.Tick += new System.EventHandler(this.OnTimer);
			// 
			// DriverInstallerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(406, 321);
			this.Controls.Add(this.lblHint);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.pnlBottom);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "DriverInstallerForm"; //$NON-NLS-1$
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ODBC Driver Installer"; //$NON-NLS-1$
			this.pnlBottom.ResumeLayout(false);
			this.pnlBottom.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
