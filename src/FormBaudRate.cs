/*
 * Modal dialog offering four fixed baud rates as public radio buttons that the caller sets or
 * reads; OK and Cancel only set DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlreVo
{
	/// <summary>
	/// Scelta del baudrate della porta COM.
	/// </summary>
	public class FormBaudRate : System.Windows.Forms.Form
	{
		public System.Windows.Forms.RadioButton rb9600;
		public System.Windows.Forms.RadioButton rb38400;
		public System.Windows.Forms.RadioButton rb57600;
		public System.Windows.Forms.RadioButton rb115200;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// costruttore
		/// </summary>
		public FormBaudRate()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Button texts are read from messages.msg here, so the messages must already be loaded
		/// when this form is constructed.
		/// </summary>
		private void InitializeComponent()
		{
			this.rb9600 = new System.Windows.Forms.RadioButton();
			this.rb38400 = new System.Windows.Forms.RadioButton();
			this.rb57600 = new System.Windows.Forms.RadioButton();
			this.rb115200 = new System.Windows.Forms.RadioButton();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// rb9600
			// 
			this.rb9600.Location = new System.Drawing.Point(12, 12);
			this.rb9600.Name = "rb9600";
			this.rb9600.Size = new System.Drawing.Size(100, 20);
			this.rb9600.Text = "9600";
			// 
			// rb38400
			// 
			this.rb38400.Location = new System.Drawing.Point(12, 38);
			this.rb38400.Name = "rb38400";
			this.rb38400.Size = new System.Drawing.Size(100, 20);
			this.rb38400.Text = "38400";
			// 
			// rb57600
			// 
			this.rb57600.Location = new System.Drawing.Point(12, 64);
			this.rb57600.Name = "rb57600";
			this.rb57600.Size = new System.Drawing.Size(100, 20);
			this.rb57600.Text = "57600";
			// 
			// rb115200
			// 
			this.rb115200.Location = new System.Drawing.Point(12, 90);
			this.rb115200.Name = "rb115200";
			this.rb115200.Size = new System.Drawing.Size(100, 20);
			this.rb115200.Text = "115200";
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(12, 122);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.Text = messages.msg[66];
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(93, 122);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = messages.msg[67];
			// 
			// FormBaudRate
			// 
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(180, 157);
			this.Controls.Add(this.rb9600);
			this.Controls.Add(this.rb38400);
			this.Controls.Add(this.rb57600);
			this.Controls.Add(this.rb115200);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormBaudRate";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Baudrate";
			this.ResumeLayout(false);
		}
	}
}
