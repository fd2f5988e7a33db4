/*
 * Shows text in a read-only box in a fixed, always-on-top window. When the user dismisses it, the
 * window is hidden rather than closed and the Connect owner is told, so one instance can be
 * refilled with SetText and shown again.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace AutoMacro.Forms
{
	public class FrmClipboardPreview : Form
	{
		Connect connect;

		private IContainer components = null;
		private TextBox txtPreview;

		/// <summary>
		/// The owner is kept for the PreviewClosed notice sent from FormClosing.
		/// </summary>
		public FrmClipboardPreview(Connect connect)
		{
			InitializeComponent();
			this.connect = connect;
		}

		public void SetText(string text)
		{
			this.txtPreview.Text = text;
		}

		/// <summary>
		/// The user's close is cancelled so the same instance can be reused; an application exit
		/// or shutdown still closes it. The owner is told before the window hides.
		/// </summary>
		private void FrmClipboardPreview_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = e.CloseReason == CloseReason.UserClosing;
			connect.PreviewClosed();
			this.Hide();
		}

		public void ReApplyResources()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmClipboardPreview));

			resources.ApplyResources(this.txtPreview, "txtPreview");

			resources.ApplyResources(this, "$this");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmClipboardPreview));
			this.txtPreview = new TextBox();
			this.SuspendLayout();

			resources.ApplyResources(this.txtPreview, "txtPreview");
			this.txtPreview.Name = "txtPreview";
			this.txtPreview.ReadOnly = true;

			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.txtPreview);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmClipboardPreview";
			this.TopMost = true;
			this.FormClosing += new FormClosingEventHandler(this.FrmClipboardPreview_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
