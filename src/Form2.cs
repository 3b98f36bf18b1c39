using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlreVo
{
	/// <summary>
	/// Finestra di attesa per le operazioni lunghe.
	/// </summary>
	public class Form2 : System.Windows.Forms.Form
	{
		public Form1 frmMain;
		public System.Windows.Forms.ProgressBar progressBar1;
		public System.Windows.Forms.Button button1;

		/// <summary>
		/// costruttore
		/// </summary>
		public Form2()
		{
			InitializeComponent();
		}

		/// <summary>
		/// testo del pulsante: i messaggi non sono ancora caricati quando Form1 crea questa finestra
		/// </summary>
		private void Form2Load(object sender, EventArgs e)
		{
			button1.Text = messages.msg[66];
		}

		/// <summary>
		/// fine attesa: riabilita la finestra principale
		/// </summary>
		private void Button1Click(object sender, EventArgs e)
		{
			frmMain.Enabled = true;
			this.Hide();
		}

		/// <summary>
		/// la finestra viene riusata: la chiusura la nasconde soltanto
		/// </summary>
		private void Form2FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				if (button1.Enabled)
				{
					Button1Click(sender, e);
				}
			}
		}

		private void InitializeComponent()
		{
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 12);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(440, 23);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(377, 45);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.Click += new System.EventHandler(this.Button1Click);
			// 
			// Form2
			// 
			this.ClientSize = new System.Drawing.Size(464, 80);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form2";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.Form2Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2FormClosing);
			this.ResumeLayout(false);
		}
	}
}
