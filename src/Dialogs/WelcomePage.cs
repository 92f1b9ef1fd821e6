/*
 * Static intro page of a wizard that shows a bold title above a description label.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Core;
using Controls;
using WinSQL.Properties;
using Resources2;

namespace Dialogs
{
	public class WelcomePage : BorderedPanel
	{
		private IContainer components = null;

		private Label titleLabel;

		private Label descriptionLabel;

		public WelcomePage()
		{
			InitializeComponent();
			LoadStrings();
			// Replaces the description set by the designer and by LoadStrings with four text parts
			// joined by Logger.NewLine; the doubled newline leaves a blank line between the second
			// and third parts.
			descriptionLabel.Text = LazyStringTable.WelcomeTextPart1() + Logger.NewLine + LazyStringTable.WelcomeTextPart2() + Logger.NewLine + Logger.NewLine + LazyStringTable.WelcomeTextPart3() + Logger.NewLine + LazyStringTable.WelcomeTextPart4();
		}

		private void LoadStrings()
		{
			titleLabel.Text = Strings.WinsqlTextImportWizard;
			descriptionLabel.Text = Strings.Label2;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			titleLabel = new Label();
			descriptionLabel = new Label();
			SuspendLayout();
			titleLabel.AutoSize = true;
			titleLabel.Font = new Font(LazyStringTable.TitleFontName(), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			titleLabel.ForeColor = SystemColors.ControlDarkDark;
			titleLabel.Location = new Point(18, 14);
			titleLabel.Name = LazyStringTable.PrimaryLabelName();
			titleLabel.Size = new Size(217, 19);
			titleLabel.TabIndex = 0;
			titleLabel.Text = LazyStringTable.WelcomeTitleText();
			descriptionLabel.Location = new Point(22, 47);
			descriptionLabel.Name = LazyStringTable.BodyLabelName();
			descriptionLabel.Size = new Size(547, 137);
			descriptionLabel.TabIndex = 1;
			descriptionLabel.Text = LazyStringTable.SecondaryLabelName();
			base.Controls.Add(descriptionLabel);
			base.Controls.Add(titleLabel);
			base.Name = LazyStringTable.WelcomePageName();
			base.Size = new Size(582, 202);
			ResumeLayout(performLayout: false);
			PerformLayout();
		}
	}
}
