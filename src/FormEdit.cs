/*
 * Modal, resizable view of a parameter file's text in textEdit, which the caller fills and reads;
 * OK and Cancel only set DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlreVo
{
	/// <summary>
	/// Mostra il file dei parametri letto da disco prima di scriverlo nell'azionamento.
	/// </summary>
	public class FormEdit : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox textEdit;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// costruttore
		/// </summary>
		public FormEdit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// testi dei pulsanti: i messaggi non sono ancora caricati quando Form1 crea questa finestra
		/// </summary>
		private void FormEditLoad(object sender, EventArgs e)
		{
			buttonOk.Text = messages.msg[66];
			buttonCancel.Text = messages.msg[67];
		}

		/// <summary>
		/// The text box is anchored on all four sides and the buttons bottom-right, so resizing
		/// grows only the text; word wrap is off, so long lines scroll sideways.
		/// </summary>
		private void InitializeComponent()
		{
			this.textEdit = new System.Windows.Forms.TextBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textEdit
			// 
			this.textEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.textEdit.Location = new System.Drawing.Point(12, 12);
			this.textEdit.Multiline = true;
			this.textEdit.Name = "textEdit";
			this.textEdit.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textEdit.Size = new System.Drawing.Size(460, 400);
			this.textEdit.WordWrap = false;
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(316, 422);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(397, 422);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			// 
			// FormEdit
			// 
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(484, 457);
			this.Controls.Add(this.textEdit);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.MinimizeBox = false;
			this.Name = "FormEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.FormEditLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
