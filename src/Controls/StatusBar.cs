/*
 * Status strip that lays out position, row count, connection, state, file, progress and message
 * slots between separators, with setters the rest of the program calls to update each slot. File
 * state is held in isDirty and filePath, and SetFilePath also passes the path to the main form
 * instance, which must already exist. SetProgress drives the bar from a current and total pair and
 * shows the idle text when the pair is out of range.
 */
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using App.Core;

namespace Controls {
	internal class StatusBar : StatusStrip {
		#region StateIcon 枚举

		public enum StateIcon {
			Ready,
			Warning,
			Error
		}

		#endregion

		private readonly string notSavedText = WinSQL.Properties.Strings.NotSaved;
		private ToolStripLabel positionLabel;
		private ToolStripLabel countLabel;
		private ToolStripLabel connectionLabel;
		private ToolStripLabel stateLabel;
		private ToolStripLabel messageLabel;
		private ToolStripLabel fileLabel;
		private bool isDirty;
		private string filePath;
		private ToolStripProgressBar progressBar; //执行进度条
		public StatusBar() {
			InitializeComponent();
		}
		/// <summary>
		/// Items are added in display order; the bar starts with Maximum 0, so SetProgress must
		/// raise Maximum before it assigns any nonzero Value.
		/// </summary>
		void InitializeComponent() {
			positionLabel = new ToolStripLabel();
			countLabel = new ToolStripLabel();
			connectionLabel = new ToolStripLabel();
			stateLabel = new ToolStripLabel();
			fileLabel = new ToolStripLabel();
			messageLabel = new ToolStripLabel();
			progressBar = new ToolStripProgressBar(Resources2.LazyStringTable.aOg());
			positionLabel.AutoSize = false;
			positionLabel.Width = 100;
			connectionLabel.AutoSize = false;
			connectionLabel.Width = 16;
			connectionLabel.ImageTransparentColor = Color.White;
			stateLabel.AutoSize = false;
			stateLabel.Width = 18;
			Items.Add(positionLabel);
			Items.Add(new ToolStripSeparator());
			Items.Add(countLabel);
			Items.Add(new ToolStripSeparator());
			Items.Add(connectionLabel);
			Items.Add(new ToolStripSeparator());
			Items.Add(stateLabel);
			Items.Add(new ToolStripSeparator());
			Items.Add(fileLabel);
			Items.Add(new ToolStripSeparator());
			Items.Add(progressBar);
			Items.Add(new ToolStripSeparator());
			Items.Add(messageLabel);
			progressBar.Minimum = 0; //最小值
			progressBar.Maximum = 0; //最大值
			progressBar.TextImageRelation = TextImageRelation.Overlay; //图文混排模式
			fileLabel.Text = notSavedText;
			messageLabel.ImageAlign = ContentAlignment.MiddleLeft;
			ShowItemToolTips = true;
		}
		/// <summary>
		///     显示查询状态
		/// </summary>
		/// <param name="g">当前行数</param>
		/// <param name="h">总行数</param>
		public void SetProgress(int g, int h) {
			// A current value above the total, or a total of zero or less, resets to idle: (5, 0)
			// and (7, 3) both show the idle text.
			if (g > h || h <= 0) {
				progressBar.Value = 0;
				progressBar.Text = WinSQL.Properties.Strings.Idle;
				progressBar.ToolTipText = Resources2.LazyStringTable.GetString699();
			} else {
				// Maximum is set before Value because a ToolStripProgressBar rejects a Value above
				// Maximum; for 40 of 200, Maximum becomes 200 and then Value 40.
				if (progressBar.Maximum != h) {
					progressBar.Maximum = h;
				}
				progressBar.ToolTipText = g + Resources2.LazyStringTable.aKA() + h;
				progressBar.Text = g + Resources2.LazyStringTable.aKA() + h;
				progressBar.Value = g;
				Logger.b();
			}
		}
		/// <summary>
		///     显示链接状态
		/// </summary>
		/// <param name="g">链接状态</param>
		public void SetConnectionState(bool g) {
			connectionLabel.Image = ImageCatalog.A().A(g ? ImageCatalog.ImageKey.bad : ImageCatalog.ImageKey.Rb);
			connectionLabel.ToolTipText = g ? Resources2.LazyStringTable.aOh() : Resources2.LazyStringTable.aOH();
		}
		/// <summary>
		///     显示查询状态
		/// </summary>
		/// <param name="g">事务状态</param>
		public void SetStateIcon(StateIcon g) {
			if (g == StateIcon.Ready) {
				stateLabel.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aXe);
				stateLabel.ToolTipText = Resources2.LazyStringTable.aOI();
			} else if (g == StateIcon.Warning) {
				stateLabel.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aXd);
				stateLabel.ToolTipText = Resources2.LazyStringTable.aOi();
			} else if (g == StateIcon.Error) {
				stateLabel.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aXE);
				stateLabel.ToolTipText = Resources2.LazyStringTable.aOJ();
			}
		}
		public void SetCountText(string g) {
			countLabel.Text = g;
		}
		/// <summary>
		///     显示文件修改状态
		/// </summary>
		public void SetDirty(bool g) {
			// A repeated call with the same flag returns early and leaves the label untouched.
			if (isDirty == g) {
				return;
			}
			isDirty = g;
			if (isDirty) {
				fileLabel.ForeColor = Color.Red;
				fileLabel.Image = ImageCatalog.A().A(ImageCatalog.ImageKey.aWw);
			} else {
				fileLabel.ForeColor = Color.Black;
				fileLabel.Image = null;
			}
		}
		/// <summary>
		///     显示文件名,空表示新建文件
		/// </summary>
		public void SetFilePath(string g) {
			filePath = g;
			// Null or empty means a new, unsaved file, so the label goes back to the not-saved
			// text.
			if (string.IsNullOrEmpty(g)) {
				fileLabel.Text = notSavedText;
				fileLabel.ToolTipText = Resources2.LazyStringTable.aOj();
				Dialogs.MainForm.GetInstance().A(Resources2.LazyStringTable.E(), false);
			} else {
				fileLabel.Text = Path.GetFileName(g);
				fileLabel.ToolTipText = filePath;
				Dialogs.MainForm.GetInstance().A(g, false);
			}
		}
		public void SetPositionText(string g) {
			positionLabel.Text = g;
		}
		public void SetMessage(string g) {
			messageLabel.Text = g;
		}
	}
}
