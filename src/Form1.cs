/*
 * Main window of a serial-port tool that reads and writes a drive's parameters, switches,
 * references and internal quantities, and shows its I/O state and alarms. Menu handlers call
 * Visualizza, which shows one of five panels; each panel reads or writes the record selected by
 * Dati.nPar, nSwitch, nRif or nGnd. After a write, the drive's error code is read from the low 7
 * bits of Protocol.Y. The constructor loads the port, baud rate and language from the registry and
 * sets up the helper classes, and the first timerStartup tick opens the port and starts state
 * polling. File, EEPROM and calibration operations stop polling and disable the window while they
 * run.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Globalization;
using System.Drawing.Drawing2D;
using Microsoft.Win32;

namespace AlreVo
{
	/// <summary>
	/// Main Window.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuMemorizza;
		private System.Windows.Forms.ToolStripMenuItem savingParametersOnEEPROMToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadingParametersFromEEPROMToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadingDefaultParametersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem loadingParametersFromDiskToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuSalvaSuDisco;
		private System.Windows.Forms.ToolStripMenuItem changeOfPASSWORDToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuVisualizzazioni;
		private System.Windows.Forms.ToolStripMenuItem parametriToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem statoIngressiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem allarmiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem grandezzeInterneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem collegamentiInterniToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem autoAggiornamentoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuPredisposizioni;
		private System.Windows.Forms.ToolStripMenuItem setParametriToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setCollegamentiInterniToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuSimulazioni;
		private System.Windows.Forms.ToolStripMenuItem riferimentiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuAutotarature;
		private System.Windows.Forms.ToolStripMenuItem anelloDiCorrenteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem offsetIngressiAnalogiciToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuCOMSetup;
		private System.Windows.Forms.ToolStripMenuItem azionamentoIndirizzatoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nPortaCOMToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem baudrateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem maxTentativiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem retry1;
		private System.Windows.Forms.ToolStripMenuItem retry2;
		private System.Windows.Forms.ToolStripMenuItem retry3;
		private System.Windows.Forms.ToolStripMenuItem menuLingua;
		private System.Windows.Forms.ToolStripMenuItem italianoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
		private System.Windows.Forms.Timer tmrStatoMacchina;
		private System.Windows.Forms.ContextMenuStrip cntxtMenuPWD;
		private System.Windows.Forms.ToolStripMenuItem enterPasswordToolStripMenuItem;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox grpParam;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.NumericUpDown numVisual;
		private System.Windows.Forms.Label lblDescrVis;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtGrandAct;
		private System.Windows.Forms.Label lblUMVis;
		private System.Windows.Forms.GroupBox grpVisual;
		public System.Windows.Forms.ListView lvPars;
		public System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.Label lblRangePar;
		private System.Windows.Forms.Label lblDescrPar;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numPar;
		public System.Windows.Forms.TextBox txtEEPar;
		public System.Windows.Forms.TextBox txtActPar;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox grpStato;
		private System.Windows.Forms.GroupBox grpColleg;
		public System.Windows.Forms.ListView lvColleg;
		public System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.TextBox txtActColleg;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblDescrSwitch;
		private System.Windows.Forms.NumericUpDown numSwitch;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox grpAllarmi;
		private System.Windows.Forms.ListView listViewStatoOut;
		public System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ListView listViewStatoIn;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ListView listViewGenAll;
		public System.Windows.Forms.ColumnHeader columnHeader3;
		public System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel StatusCom;
		private System.Windows.Forms.ToolStripStatusLabel StatusComError;
		public System.Windows.Forms.TextBox textAllarmi;
		private System.Windows.Forms.Timer timerStartup;
		private System.Windows.Forms.Button btnAggiornaStato;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		public Button cmdAggiornaAllarmi;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtRifActual;
		private System.Windows.Forms.TextBox txtRifNew;
		private System.Windows.Forms.Label lblRifRange;
		private System.Windows.Forms.Label lblRifDescr;
		private System.Windows.Forms.NumericUpDown numRifer;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox grpRifer;
		private System.Windows.Forms.TextBox txtG3;
		private System.Windows.Forms.TextBox txtG2;
		private System.Windows.Forms.TextBox txtG1;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Timer tmrVisAutoUpdate;
		private System.Windows.Forms.Timer tmrAutoTar;

		/// <summary>
		/// One progress window is reused by every long operation; each caller sets its title, bar
		/// style, maximum and button state before showing it.
		/// </summary>
		private Form2 formWait = new Form2();
		/// <summary>
		/// One editor window is reused to show a loaded configuration file, so the user can review
		/// or change the text before it is sent to the drive.
		/// </summary>
		private FormEdit formEdit = new FormEdit();


		/// <summary>
		/// costruttore
		/// </summary>
		public Form1()
		{
			// Gives the wait window a reference back to this form.
			formWait.frmMain = this;

			// CreateSubKey opens the key or creates it empty. A value count of zero means
			// Form1FormClosing has never saved settings, so the defaults of Communication and the
			// current culture are kept.
			RegistryKey rk=Registry.CurrentUser.CreateSubKey("Software\\Cyrerix\\ALREVO");
			if ( rk.ValueCount > 0 )
			{
				// The fallbacks COM11 and 9600 apply only when a single value is missing from an
				// existing key.
				Communication.comPort = rk.GetValue("COM", "COM11").ToString();
				Communication.baudRate = Convert.ToInt32(rk.GetValue("BaudRate", 9600));
				language = rk.GetValue("Language", "").ToString();
				// The culture is set before InitializeComponent so ApplyResources loads the
				// localized texts; an empty language name gives the invariant culture and so the
				// neutral resources.
				Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(language);
			}
			rk.Close();


			// Every control field is null until this call, so nothing above may touch a control.
			InitializeComponent();
			// The picture box takes the color of one pixel on the image's top row as its
			// background.
			Bitmap bm = new Bitmap(pictureBox1.Image);
			pictureBox1.BackColor = bm.GetPixel(633, 0);
			// Hands the state list views and the alarm list and text box to StatoMacchina and
			// Allarmi.
			StatoMacchina.SetGrpBoxIn(listViewStatoIn);
			StatoMacchina.SetGrpBoxOut(listViewStatoOut);
			Allarmi.SetGrpBox(listViewGenAll, textAllarmi);
			messages.Init();				// inizializzazione stringhe
			Communication.Init();			// inizializzazione COM
			Dati.Init();					// inizializzazione campi parametri e visual

			// Lets Communication call back into this form, for example through updateErrComm.
			Communication.form1 = this;		// riferimento a form1 per aggiornamento errori di comunicazione
			// The port is opened on the first tick of this timer rather than here, so the window
			// already exists when an open error box appears.
			timerStartup.Enabled = true;	// oscillatore avvio

		}

		/// <summary>
		/// The empty string selects Italian and "en" selects English; the value is saved only in
		/// Form1FormClosing and applied by the constructor at the next start.
		/// </summary>
		string language="";

		void ItalianoToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// Only the stored choice changes here; the controls already on screen are not
			// relocalized.
			language = "";
			MessageBox.Show(messages.msg[68], "", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		void EnglishToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			language = "en";
			MessageBox.Show(messages.msg[68], "", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}


		/// <summary>
		/// Aggiornamento stato COM
		/// </summary>
		private void SetComLog()
		{
			// Example: port COM11 at 9600 gives "COM11, 9600: " followed by Communication.status.
			StatusCom.Text = Communication.comPort + ", " + Communication.baudRate.ToString() +  ": " + Communication.status;
		}




		/// <summary>
		/// Updates the par box.
		/// </summary>
		private void UpdateParBox()
		{
			// Description and range come from the table entry for Dati.nPar, so nPar must be a
			// valid index into Dati.par.
			lblDescrPar.Text = Dati.par[Dati.nPar].descr;
			lblRangePar.Text = Dati.par[Dati.nPar].range;
			// Both value boxes are cleared first so a value from the previously selected parameter
			// is never left beside the new description; the string returned by GetValueConv is not
			// used here.
			txtActPar.Text = "";
			txtEEPar.Text = "";
			Dati.par[Dati.nPar].GetValueConv();
		}

		/// <summary>
		/// Updates the switch box.
		/// </summary>
		private void UpdateSwitchBox()
		{
			// GetSwitch fills lvColleg for the selected switch before the description and value
			// are refreshed.
			Dati.GetSwitch(Dati.nSwitch, lvColleg);
			lblDescrSwitch.Text = Dati.swi[Dati.nSwitch].descr;
			txtActColleg.Text = "";
			Dati.swi[Dati.nSwitch].GetValueL();
		}

		/// <summary>
		/// Updates the riferimenti box.
		/// </summary>
		private void UpdateRiferBox()
		{
			lblRifDescr.Text = Dati.rifer[Dati.nRif].descr;
			lblRifRange.Text = Dati.rifer[Dati.nRif].range;
			txtRifActual.Text = "";
			txtRifNew.Text = "";
			// The actual value is shown only when the read succeeds; on failure the box stays
			// empty.
			if (Dati.rifer[Dati.nRif].GetValue())
			{
				txtRifActual.Text = Dati.rifer[Dati.nRif].Conv();
			}
		}

		/// <summary>
		/// Updates the visual box.
		/// </summary>
		private void UpdateVisualBox()
		{
			lblDescrVis.Text = Dati.gnd[Dati.nGnd].descr;
			lblUMVis.Text = Dati.gnd[Dati.nGnd].um;
			// multivisualizzazione
			if (Dati.nGnd == 21)
			{
				// nasconde textbox se non visibili
				if (!txtG1.Visible)
				{
					// Visibility is changed only when it differs, so repeated timer refreshes do
					// not reset the three extra boxes.
					txtG1.Visible = txtG2.Visible = txtG3.Visible = true;
				}
				// If GetMultiVision fails, the four boxes keep their previous text.
				if (Dati.GetMultiVision())
				{
					// Each of the four raw values G0 to G3 goes through the same ConvPar arguments
					// 0, 4096 and -1.
					txtGrandAct.Text = Dati.ConvPar(Protocol.G0, 0, 4096, -1);
					txtG1.Text = Dati.ConvPar(Protocol.G1, 0, 4096, -1);
					txtG2.Text = Dati.ConvPar(Protocol.G2, 0, 4096, -1);
					txtG3.Text = Dati.ConvPar(Protocol.G3, 0, 4096, -1);
				}
			}
			else
			{
				// nasconde textbox se non visibili
				if (txtG1.Visible)
				{
					txtG1.Visible = txtG2.Visible = txtG3.Visible = false;
				}
				txtGrandAct.Text = Dati.gnd[Dati.nGnd].GetValueConv();
			}
		}

		/// <summary>
		/// aggiorna box quando cambia il numero del parametro
		/// </summary>
		private void NumParValueChanged(object sender, EventArgs e)
		{
			// numPar is limited to 1..99 by the designer settings.
			Dati.nPar = Convert.ToInt32(numPar.Value);
			UpdateParBox();
		}

		/// <summary>
		/// Set only by CheckPwd and never cleared, so one correct entry unlocks the protected menus
		/// for the rest of the session.
		/// </summary>
		private bool passwOk = false;


		/// <summary>
		/// ToolStripMenuItemClick.
		/// </summary>
		private void ParametriToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// Opens the parameter list read-only: clearing setPar makes TxtActParClick ignore
			// clicks, and the value box loses the green edit look.
			setPar = false;
			txtActPar.BackColor = txtEEPar.BackColor;
			txtActPar.Cursor = Cursors.Default;
			Dati.SetAbs_sw();
			Visualizza(Protocol.tipoRecord.Param);
		}

		/// <summary>
		/// These flags are checked by the click handlers TxtActParClick, LvCollegClick and
		/// TxtRifNewClick before any write is attempted.
		/// </summary>
		public bool setPar;
		public bool setColleg;
		public bool setRif;
		/// <summary>
		/// Holds Protocol.maxRetry while a calibration runs with a raised retry count.
		/// </summary>
		int precRetry;


		private void Visualizza(Protocol.tipoRecord tr)
		{
			// Every panel is hidden first and setRif is cleared, so only the requested panel stays
			// visible and reference editing is possible only in the references view. grpAllarmi is
			// not touched; its own menu item controls it.
			grpParam.Hide();
			grpStato.Hide();
			grpColleg.Hide();
			grpVisual.Hide();
			setRif = false;
			grpRifer.Hide();
			switch (tr)
			{
				case Protocol.tipoRecord.Param:
					grpParam.Show();
					lvPars.Items.Clear();
					// The list is rebuilt on each visit. Example: i = 5 gives the text "P05  "
					// followed by the trimmed description, with the range in the second column.
					for (int i = 1; i <= Dati.totPars; i++)
					{
						ListViewItem l = lvPars.Items.Add(String.Format("P{0:00}  ", i) + Dati.par[i].descr.Trim());
						l.SubItems.Add(Dati.par[i].range.Trim());
					}
					// List rows start at 0 and parameters at 1, so parameter nPar is row nPar-1.
					lvPars.Items[Dati.nPar-1].Selected = true;
					UpdateParBox();
					break;

				case Protocol.tipoRecord.Stato:
					grpStato.Show();
					break;

				case Protocol.tipoRecord.Colleg:
					grpColleg.Show();
					UpdateSwitchBox();
					break;

				case Protocol.tipoRecord.ParamV:
					grpVisual.Show();
					UpdateVisualBox();
					break;

				case Protocol.tipoRecord.Riferim:
					// Riferim is the only case that sets setRif, which TxtRifNewClick requires.
					setRif = true;
					grpRifer.Show();
					UpdateRiferBox();
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// ToolStripMenuItemClick.
		/// </summary>
		private void StatoIngressiToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			Visualizza(Protocol.tipoRecord.Stato);
		}

		/// <summary>
		/// ListViewGenAllClick.
		/// </summary>
		private void ListViewGenAllClick(object sender, EventArgs e)
		{
			// The zero-based row index of the clicked alarm becomes the alarm number for the
			// detail read.
			Allarmi.numeroAllarme = listViewGenAll.SelectedIndices[0];
			Allarmi.GetValueDett();
		}

		/// <summary>
		/// NumSwitchValueChanged.
		/// </summary>
		private void NumSwitchValueChanged(object sender, EventArgs e)
		{
			// numSwitch is limited to 1..70 by the designer settings.
			Dati.nSwitch = Convert.ToInt32(numSwitch.Value);
			UpdateSwitchBox();
		}

		/// <summary>
		/// ToolStripMenuItemClick.
		/// </summary>
		private void CollegamentiInterniToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			setColleg = false;
			Visualizza(Protocol.tipoRecord.Colleg);
		}

		/// <summary>
		/// ToolStripMenuItemClick.
		/// </summary>
		private void GrandezzeInterneToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			Visualizza(Protocol.tipoRecord.ParamV);
		}

		/// <summary>
		/// NumVisualValueChanged.
		/// </summary>
		private void NumVisualValueChanged(object sender, EventArgs e)
		{
			// numVisual runs from 0 to 34, so index 0 is a valid quantity.
			Dati.nGnd = Convert.ToInt32(numVisual.Value);
			UpdateVisualBox();
		}

		/// <summary>
		/// ToolStripMenuItemClick.
		/// </summary>
		private void SetParametriToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// Edit mode: the green box and hand cursor show that clicking the actual value opens
			// the input dialog, and setPar lets TxtActParClick write.
			txtActPar.BackColor = Color.LightGreen;
			txtActPar.Cursor = Cursors.Hand;
			setPar = true;
			Dati.SetAbs_sw();
			Visualizza(Protocol.tipoRecord.Param);
		}

		/// <summary>
		/// passwd.
		/// </summary>
		private bool CheckPwd()
		{
			// The prompt appears only while still locked; after success the method returns true at
			// once.
			if (!passwOk)
			{
				string password = "";
				// Cancelling the dialog leaves passwOk false with no message.
				if (InputBox(messages.msg[36], messages.msg[36], ref password, true) == DialogResult.OK)
				{
					// Only the SHA-256 of the password is kept in the program.
					if (BitConverter.ToString(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(password))) != "BA-01-33-8B-A5-FA-0C-15-84-A6-D4-1F-93-FE-55-0B-1D-71-5A-8D-E2-DA-10-D6-C6-73-13-1A-85-65-83-94")
					{
						MessageBox.Show(messages.msg[14], "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						passwOk = true;
					}
				}
			}
			return passwOk;
		}


		/// <summary>
		/// abilita la modifica dei colleg interni
		/// </summary>
		private void SetCollegamentiInterniToolStripMenuItemClick(object sender, EventArgs e)
		{
			setColleg = true;
			Visualizza(Protocol.tipoRecord.Colleg);
		}

		/// <summary>
		/// modifica l'indirizzo
		/// </summary>
		private void AzionamentoIndirizzatoToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// The address is edited as text. Convert.ToByte accepts only 0..255, so bad or
			// out-of-range input shows msg[6] and keeps the old address.
			string adrString = Communication.slave_address.ToString();
			if (InputBox(((ToolStripMenuItem)sender).Text, messages.msg[53], ref adrString, false) == DialogResult.OK)
			{
				try
				{
					Communication.slave_address = Convert.ToByte(adrString);
				}
				catch
				{
					MessageBox.Show(messages.msg[6]);
				}
			}
		}

		/// <summary>
		/// Shows a dialog that prompts the user for input (MsgBox equivalent).
		/// </summary>
		public DialogResult InputBox(string title, string promptText, ref string value, bool pwd)
		{
			// Builds a new modal dialog on each call. value is both the initial text and the
			// result, and it is overwritten even when the user cancels, so callers must check the
			// returned DialogResult.
			Form form = new Form();
			Label label = new Label();
			form.Icon = this.Icon;
			TextBox textBox = new TextBox();
			Button buttonOk = new Button();
			Button buttonCancel = new Button();

			form.Text = title;
			label.Text = promptText;
			textBox.Text = value;
			textBox.UseSystemPasswordChar = pwd;
			
			// Password mode masks the input and caps it at 8 characters; otherwise the cap is
			// 32767.
			if (pwd)
			{
				textBox.MaxLength = 8;
			}
			else
			{
				textBox.MaxLength = 32767;
			}

			buttonOk.Text = messages.msg[66];
			buttonCancel.Text = messages.msg[67];
			buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;

			label.SetBounds(9, 20, 372, 13);
			textBox.SetBounds(12, 36, 372, 20);
			buttonOk.SetBounds(228, 72, 75, 23);
			buttonCancel.SetBounds(309, 72, 75, 23);

			label.AutoSize = false;
			textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
			buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			// Example width: the label ends at 9 + 372 = 381, so the client width becomes max(300,
			// 391) = 391.
			form.ClientSize = new Size(396, 107);
			form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
			form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
			form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterScreen;
			form.MinimizeBox = false;
			form.MaximizeBox = false;
			// Enter maps to OK and Escape to Cancel.
			form.AcceptButton = buttonOk;
			form.CancelButton = buttonCancel;

			DialogResult dialogResult = form.ShowDialog();
			value = textBox.Text;
			
			return dialogResult;
		}


		/// <summary>
		/// Aggiornamento richiesto dalla comunicazione
		/// </summary>
		public static void updateLog(object sender, EventArgs e)
		{
		}


		/// <summary>
		/// Aggiornamento errori causati da comunicazione
		/// </summary>
		public void updateErrComm(object sender, EventArgs e)
		{
            // Green when Communication.lastComm is true and red otherwise; the text shows
            // Communication.nErrCom.
            if (Communication.lastComm) 
            {
                StatusComError.BackColor = System.Drawing.Color.Green;
            } 
            else 
            {
                StatusComError.BackColor = System.Drawing.Color.Red;
            }
            StatusComError.Text = Communication.nErrCom.ToString();
		}


		/// <summary>
		/// Closing form: salva le impostazioni nel registro
		/// </summary>
		private void Form1FormClosing(object sender, FormClosingEventArgs e)
		{
			// Writes the three values the constructor reads back at the next start.
			RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\Cyrerix\\ALREVO");
			rk.SetValue("COM", Communication.comPort);
			rk.SetValue("BaudRate", Communication.baudRate);
			rk.SetValue("Language", language);
			rk.Close();
		}

		private void LoadingParametersFromDiskToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			string result = "";

			// The file is shown in the editor first, and only its text, possibly edited, is
			// applied when the editor returns OK.
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				StreamReader sr = new StreamReader(openFileDialog.FileName);
				formEdit.textEdit.Text = sr.ReadToEnd();
				sr.Close();
				formEdit.Text = this.loadingParametersFromDiskToolStripMenuItem.Text;
				if (formEdit.ShowDialog() == DialogResult.OK)
				{
					tmrStatoMacchina.Enabled = false;
					this.Enabled = false;
					formWait.Text = messages.msg[61];
					formWait.progressBar1.Style = ProgressBarStyle.Continuous;
					formWait.progressBar1.Maximum = 170;
					formWait.progressBar1.Value = 0;
					formWait.button1.Enabled = false;
					formWait.button1.Update();
					formWait.Show();
					//lettura file
					foreach (string line in Regex.Split(formEdit.textEdit.Text, "\r\n|\r|\n"))
					{
						// tagli al ;
						string actLine = line;
						// Everything from the first ';' is dropped, so comment lines become empty
						// and are skipped.
						int posizCom = actLine.IndexOf(';');
						if (posizCom > -1)
						{
							actLine = actLine.Substring(0, posizCom);
						}
						if (actLine != "")
						{
							// parametri
							if (actLine[0] == 'P' || actLine[0] == 'S')
							// linea di parametri
							{
								if (actLine.IndexOf('=') > -1)
								// controlla se =
								{
									Int32 numeroPar;
									Int32 valorePar;
									try
									{
										// The number is always the two characters after the
										// letter. Example: "P05=120" gives parameter 5 and value
										// 120, while "P5=120" reads "5=" and fails.
										numeroPar = Convert.ToInt32(actLine.Substring(1, 2));
										valorePar = Convert.ToInt32(actLine.Substring(actLine.IndexOf('=') + 1));
									}
									catch
									{
										// A parse error stops the whole loop, so later lines are
										// skipped but earlier writes stay applied.
										MessageBox.Show(messages.msg[64], actLine, MessageBoxButtons.OK, MessageBoxIcon.Hand);
										break;
									}
									// controllo code
									if (actLine[0] == 'P')
									{
										Dati.nPar = numeroPar;
										if (!Dati.par[Dati.nPar].SetValue(valorePar))
										{
											MessageBox.Show(messages.msg[64], actLine, MessageBoxButtons.OK, MessageBoxIcon.Hand);
											break;
										}

									}
									else
									{
										Dati.nSwitch = numeroPar;
										if (!Dati.swi[Dati.nSwitch].SetValue(valorePar))
										{
											MessageBox.Show(messages.msg[64], actLine, MessageBoxButtons.OK, MessageBoxIcon.Hand);
											break;
										}
									}
									// errori di protocollo
									int trapErr = Protocol.Y & 0x7F;
									if ((trapErr != 0) && (trapErr >= 64) && (trapErr <= 68))
									{
										result += actLine[0] + numeroPar.ToString() + " - " + messages.msg[trapErr - 59] + "\r\n";
									}
									// Each applied line advances the bar by one toward its maximum
									// of 170.
									formWait.progressBar1.Value++;
									// The short pause and DoEvents let the progress window repaint
									// while the main form is disabled.
									Thread.Sleep(20);
									Application.DoEvents();
								}
							}
						}
					}
				}
				// These steps also run when the editor was cancelled: polling is restarted and the
				// wait window hidden, which is harmless if it was never shown. The bar ends with
				// Value and Maximum both 1.
				formWait.progressBar1.Value = formWait.progressBar1.Maximum;
				formWait.button1.Enabled = true;
				formWait.progressBar1.Value = 1;
				formWait.progressBar1.Maximum = 1;
				formWait.Hide();
				this.Enabled = true;
				// aggiorna box
				if (grpParam.Visible)
				{
					UpdateParBox();
				}
				else if(grpColleg.Visible)
				{
					UpdateSwitchBox();
				}
				tmrStatoMacchina.Enabled = true;
				if (result != "")
				{
					MessageBox.Show(result, messages.msg[56], MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}


		/// <summary>
		/// Visualizza errore
		/// </summary>
		private void ShowError(int e, string s)
		{
			// Only codes 64..68 give a message, with text msg[e - 59] plus s; any other code,
			// including 0, does nothing.
			switch (e) 
			{
				case 64: MessageBox.Show(messages.msg[5] + "\r\n" + s, "", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
				case 65: MessageBox.Show(messages.msg[6] + "\r\n" + s, "", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
				case 66: MessageBox.Show(messages.msg[7] + "\r\n" + s, "", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
				case 67: MessageBox.Show(messages.msg[8] + "\r\n" + s, "", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
				case 68: MessageBox.Show(messages.msg[9] + "\r\n" + s, "", MessageBoxButtons.OK, MessageBoxIcon.Hand); break;
			}
		}



		private void MenuSalvaSuDiscoClick(object sender, System.EventArgs e)
		{

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				tmrStatoMacchina.Enabled = false;
				// Snapshot of the error count: any rise during the reads stops both loops.
				int nErrCom = Communication.nErrCom;
				this.Enabled = false;
				formWait.Text = messages.msg[45];
				formWait.progressBar1.Style = ProgressBarStyle.Continuous;
				formWait.progressBar1.Maximum = 170;
				formWait.progressBar1.Value = 0;
				formWait.button1.Enabled = false;
				formWait.button1.Update();
				formWait.Show();
				// The file uses the "Pnn=value" and "Snn=value" lines that
				// LoadingParametersFromDiskToolStripMenuItemClick parses, and every header line
				// begins with ';' so that loader skips it.
				StreamWriter sw = new StreamWriter(saveFileDialog.FileName);
				sw.WriteLine(";------------------Configurazione----------------");
				sw.WriteLine(";  data: " + DateTime.Now.ToString());
				sw.WriteLine(";  nome: " + saveFileDialog.FileName.Substring(saveFileDialog.FileName.LastIndexOf('\\') + 1));
				sw.WriteLine(";  rev:  2.06");
				sw.WriteLine(";  By Example Drives S.p.A.");
				sw.WriteLine(";  Via Esempio n. 1");
				sw.WriteLine(";  00000 Esempio");
				sw.WriteLine(";  Software di Example Soft");
				sw.WriteLine(";  i dati marcati Pxx sono parametri del sistema");
				sw.WriteLine(";  i dati Marcati Sxx sono switch del sistema");
				sw.WriteLine(";");
				sw.WriteLine(";");
				sw.WriteLine(";---------Tabella Parametri");
				sw.WriteLine(";");
				for (int i = 1; i <= Dati.totPars; i++)
				{
					// Stops on a new communication error or a closed port; the lines already
					// written are kept, because sw.Close runs after both loops.
					if (Communication.nErrCom > nErrCom || Communication.status == stringhe.comStatusClosed)
					{
						break;
					}
					Dati.par[i].GetValue();
					// "{0:00}" pads to two digits (P07=...), which matches the loader's
					// two-character number field.
					sw.WriteLine(String.Format("P{0:00}={1:0}", i, Dati.par[i].ramValue));
					formWait.progressBar1.Value++;
					Thread.Sleep(20);
					Application.DoEvents();
				}
				sw.WriteLine(";");
				sw.WriteLine(";");
				sw.WriteLine(";---------Tabella Switch");
				sw.WriteLine(";");
				for (int i = 1; i <= Dati.totSwis; i++)
				{
					if (Communication.nErrCom > nErrCom || Communication.status == stringhe.comStatusClosed)
					{
						break;
					}
					Dati.swi[i].GetValue();
					sw.WriteLine(String.Format("S{0:00}={1:0}", i, Dati.swi[i].ramValue));
					formWait.progressBar1.Value++;
					Thread.Sleep(20);
					Application.DoEvents();
				}
				sw.Close();
				formWait.progressBar1.Value = formWait.progressBar1.Maximum;
				formWait.button1.Enabled = true;
				formWait.progressBar1.Value = 1;
				formWait.progressBar1.Maximum = 1;
				// The error message appears only when the count rose during this save.
				if (Communication.nErrCom > nErrCom)
				{
					MessageBox.Show(messages.msg[27], "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				tmrStatoMacchina.Enabled = true;
			}
		}

		/// <summary>
		/// modifica la porta
		/// </summary>
		private void NPortaCOMToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// Example: with COM1 and COM3 available the prompt ends "(COM1,COM3)"; the trailing
			// comma is removed by Substring. With no ports it ends "(nessuna)".
			string comPorts = messages.msg[69] + " (";
			string newCom = Communication.comPort;
			if (Communication.theSerialPortNames.Length > 0)
			{
                for (int i = 0; i < Communication.theSerialPortNames.Length; i++)
                {
                    comPorts = comPorts + Communication.theSerialPortNames[i]+",";
                }
                comPorts=comPorts.Substring(0,comPorts.Length-1)+")";
			}
			else
			{
				comPorts += "nessuna)";
			}
			if (InputBox(((ToolStripMenuItem)sender).Text, comPorts, ref newCom, false) == DialogResult.OK)
			{
				// The new name is not checked here; closing and reopening applies it, and the
				// status bar then shows the result.
				Communication.comPort = newCom;
				Communication.Close();
				Communication.Open();
				SetComLog();
			}
		}

		/// <summary>
		/// baudrate
		/// </summary>
		private void BaudrateToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			string baudString = Communication.baudRate.ToString();
			FormBaudRate formBaudRate = new FormBaudRate();
			// Any stored rate other than 9600, 38400 or 57600 preselects 115200.
			if (baudString == "9600")
			{
				formBaudRate.rb9600.Checked = true;
			}
			else if (baudString == "38400")
			{
				formBaudRate.rb38400.Checked = true;
			}
			else if (baudString == "57600")
			{
				formBaudRate.rb57600.Checked = true;
			}
			else
			{
				formBaudRate.rb115200.Checked = true;
			}
			if (formBaudRate.ShowDialog() == DialogResult.OK)
			{
				if (formBaudRate.rb9600.Checked)
				{
					baudString = "9600";
				}
				else if (formBaudRate.rb38400.Checked)
				{
					baudString = "38400";
				}
				else if (formBaudRate.rb57600.Checked)
				{
					baudString = "57600";
				}
				else
				{
					baudString = "115200";
				}
				// The chosen rate takes effect by closing and reopening the port.
				Communication.baudRate = Convert.ToInt32(baudString);
				Communication.Close();
				Communication.Open();
				SetComLog();
			}
		}


		/// <summary>
		/// Aggiornamento forzato stato
		/// </summary>
		private void BtnAggiornaStatoClick(object sender, EventArgs e)
		{
			StatoMacchina.GetValue(true);
		}


		/// <summary>
		/// gestione inizializzazione
		/// </summary>
		private void TimerStartupTick(object sender, EventArgs e)
		{
			// Disabled first so this one-shot timer never ticks again.
			timerStartup.Enabled = false;
			Communication.Open();
			if (!Communication.COM.IsOpen)
			{
				MessageBox.Show(stringhe.msgErroreOpenCom + Communication.comPort, messages.msg[3], MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			SetComLog();
			// State and alarms are read, and the polling timer started, only when the port is
			// actually open.
			if (Communication.COM.IsOpen)
			{
				StatoMacchina.GetValue(true);
				Allarmi.GetValue();
				tmrStatoMacchina.Enabled = true;
			}
		}


		/// <summary>
		/// ToolStripMenuItemClick.
		/// </summary>
		private void CmdAggiornaAllarmiClick(object sender, System.EventArgs e)
		{
			Allarmi.GetValue();
		}



		/// <summary>
		/// fa presa visione dei valori presenti nei riferimenti
		/// </summary>
		private void RiferimentiToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			Visualizza(Protocol.tipoRecord.Riferim);
		}

		private void AnelloDiCorrenteToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			AvviaAutotaratura(messages.msg[41], Diretti.tipoCmd.autoAnelloCorrente);
		}

		private void OffsetIngressiAnalogiciToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			AvviaAutotaratura(messages.msg[71], Diretti.tipoCmd.autoOffsetExt);
		}

		/// <summary>
		/// avvia un'autotaratura e ne attende la fine con tmrAutoTar
		/// </summary>
		private void AvviaAutotaratura(string titolo, Diretti.tipoCmd cmd)
		{
			// The main form stays disabled; TmrAutoTarTick enables the wait window's button when
			// the result arrives.
			this.Enabled = false;
			formWait.Text = titolo;
			formWait.progressBar1.Style = ProgressBarStyle.Marquee;
			formWait.progressBar1.Value = 0;
			formWait.button1.Enabled = false;
			formWait.Show();
			// comando
			Diretti.DoCmd(cmd);
			// viene alzato il numero di retry
			precRetry = Protocol.maxRetry;
			// Calibration uses 10 retries. The previous value is kept in precRetry and restored by
			// TmrAutoTarTick when the drive reports acceptance, completion or an error.
			Protocol.maxRetry = 10;
			// inizia check risposta comando
			tmrAutoTar.Enabled = true;
		}

		/// <summary>
		/// non apre il menu se la password è già stata immessa
		/// </summary>
		private void CntxtMenuPWDOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Once the password is accepted the context menu no longer opens, so password entry is
			// offered only while locked.
			if (passwOk) e.Cancel = true;
		}

		/// <summary>
		/// password
		/// </summary>
		private void EnterPasswordToolStripMenuItemClick(object sender, EventArgs e)
		{
			// The four protected menus are enabled only after a correct password and are never
			// disabled again.
			if (CheckPwd())
			{
				menuMemorizza.Enabled = true;
				menuAutotarature.Enabled = true;
				menuPredisposizioni.Enabled = true;
				menuSimulazioni.Enabled = true;
			}
		}

		/// <summary>
		/// ToolStripMenuItemClick.
		/// </summary>
		private void AllarmiToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// CheckOnClick toggles the item before Click is raised, so Checked already holds the
			// new state.
			grpAllarmi.Visible = allarmiToolStripMenuItem.Checked;
		}



		/// <summary>
		/// salva i parametri in EEPROM
		/// </summary>
		private void SavingParametersOnEEPROMToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			// Polling is stopped so its reads cannot run during the EEPROM command.
			tmrStatoMacchina.Enabled = false;
			Diretti.DoCmd(Diretti.tipoCmd.writeToEeprom);
			// attesa risposta positiva a comando
			this.Enabled = false;
			// Fixed one-second wait on the UI thread for the command to finish, then the visible
			// panel is refreshed to show the drive's values after the command.
			Thread.Sleep(1000);
			this.Enabled = true;
			// aggiorna box
			if (grpParam.Visible)
			{
				UpdateParBox();
			}
			else if (grpColleg.Visible)
			{
				UpdateSwitchBox();
			}
			tmrStatoMacchina.Enabled = true;
		}

		/// <summary>
		/// ripristina i parametri da EEPROM
		/// </summary>
		private void LoadingParametersFromEEPROMToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			tmrStatoMacchina.Enabled = false;
			// Same sequence as the EEPROM save, with the resetEeprom command.
			Diretti.DoCmd(Diretti.tipoCmd.resetEeprom);
			// attesa risposta positiva a comando
			this.Enabled = false;
			Thread.Sleep(1000);
			this.Enabled = true;
			// aggiorna box
			if (grpParam.Visible)
			{
				UpdateParBox();
			}
			else if (grpColleg.Visible)
			{
				UpdateSwitchBox();
			}
			tmrStatoMacchina.Enabled = true;
		}

		/// <summary>
		/// ripristina i valori di default
		/// </summary>
		private void LoadingDefaultParametersToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			tmrStatoMacchina.Enabled = false;
			// Same sequence as the EEPROM save, with the resetDefault command.
			Diretti.DoCmd(Diretti.tipoCmd.resetDefault);
			// attesa risposta positiva a comando
			this.Enabled = false;
			Thread.Sleep(1000);
			this.Enabled = true;
			// aggiorna box
			if (grpParam.Visible)
			{
				UpdateParBox();
			}
			else if (grpColleg.Visible)
			{
				UpdateSwitchBox();
			}
			tmrStatoMacchina.Enabled = true;
		}

		/// <summary>
		/// check esito comando di autoregolazione
		/// </summary>
		private void TmrAutoTarTick(object sender, System.EventArgs e)
		{
			// Runs every 1000 ms. Each tick reads the drive state and checks Protocol.Y: Y = 0
			// means accepted and shows msg[42]. If the read fails, only the wait window's button
			// is enabled and the timer keeps polling.
			if (StatoMacchina.GetValue(false))
			{
				// comando accettato
				if (Protocol.Y == 0)
				{
					// ferma controllo
					tmrAutoTar.Enabled = false;
					// riporta a posto numero retry
					Protocol.maxRetry = precRetry;
					// riaggiorna interfaccia utente
					formWait.Text = messages.msg[42];
					formWait.progressBar1.Style = ProgressBarStyle.Continuous;
					formWait.progressBar1.Value = formWait.progressBar1.Maximum;
					formWait.button1.Enabled = true;
				}
				// comando finito o terminato con errore (codici 64..68 nei 7 bit bassi)
				if ((((Protocol.Y & 0x80) == 0x80) && ((Protocol.Y & 127) == 0)) || ((Protocol.Y & 127) >= 64))
				{
					// ferma controllo
					tmrAutoTar.Enabled = false;
					// riporta a posto numero retry
					Protocol.maxRetry = precRetry;
					// riaggiorna interfaccia utente
					formWait.Text = messages.msg[44];
					formWait.progressBar1.Style = ProgressBarStyle.Continuous;
					formWait.progressBar1.Value = formWait.progressBar1.Maximum;
					formWait.button1.Enabled = true;
				}
			}
			else
			{
				formWait.button1.Enabled = true;
			}
		}

		/// <summary>
		/// ToolStripMenuItemClick.
		/// </summary>
		private void Retry1Click(object sender, System.EventArgs e)
		{
			// retry2 is checked by default; each handler unchecks the other two so the three items
			// act as one choice.
			Protocol.maxRetry = 1;
			retry2.Checked = false;
			retry3.Checked = false;
		}

		/// <summary>
		/// ToolStripMenuItemClick.
		/// </summary>
		private void Retry2Click(object sender, System.EventArgs e)
		{
			Protocol.maxRetry = 2;
			retry1.Checked = false;
			retry3.Checked = false;
		}

		/// <summary>
		/// ToolStripMenuItemClick.
		/// </summary>
		private void Retry3Click(object sender, System.EventArgs e)
		{
			Protocol.maxRetry = 3;
			retry2.Checked = false;
			retry1.Checked = false;
		}

		/// <summary>
		/// scrive parametro 
		/// </summary>
		private void TxtActParClick(object sender, EventArgs e)
		{
			string newValue = txtActPar.Text;
			// Writes only in edit mode, and never for a parameter whose swParam is -1.
			if ((setPar) && (Dati.par[Dati.nPar].swParam != -1))
			{
				// cambio parametro
				if (InputBox(messages.msg[70], Dati.par[Dati.nPar].range, ref newValue, false) == DialogResult.OK)
				{
					try
					{
						// A conversion or write exception shows msg[6] and leaves the box
						// unchanged.
						Dati.par[Dati.nPar].SetValueConv(newValue);
					}
					catch
					{
						MessageBox.Show(messages.msg[6]);
						return;
					}
					// On success the typed text is converted to the raw value and back, so the box
					// shows the text produced from the raw value rather than the typed string.
					int trapErr = Protocol.Y & 0x7F;
					if (trapErr == 0)
					{
						// riconverte il valore scritto
						txtActPar.Text = Dati.ConvPar(Dati.InverseConvPar(newValue, Dati.par[Dati.nPar].swParam,
							Dati.par[Dati.nPar].fscala, Dati.par[Dati.nPar].formAss),
							Dati.par[Dati.nPar].swParam,
							Dati.par[Dati.nPar].fscala, Dati.par[Dati.nPar].formAss);
					}
					else
					{
						ShowError(trapErr, "");
					}
				}
			}
		}

		/// <summary>
		/// aggiorna informazioni visualizzate nell'utente quando si cambia il numero del riferimento
		/// </summary>
		private void NumRiferValueChanged(object sender, EventArgs e)
		{
			Dati.nRif = Convert.ToInt32(numRifer.Value);
			UpdateRiferBox();
		}

		/// <summary>
		/// scrive riferimento
		/// </summary>
		private void TxtRifNewClick(object sender, System.EventArgs e)
		{
			// The dialog is prefilled with the actual value; the panel must have been opened
			// through Visualizza(Riferim) so setRif is true.
			string newValue = txtRifActual.Text;
			if (setRif)
			{
				// cambio riferimento
				if (InputBox(messages.msg[70], Dati.rifer[Dati.nRif].range, ref newValue, false) == DialogResult.OK)
				{
					try
					{
						Dati.rifer[Dati.nRif].SetValueConv(newValue);
					}
					catch
					{
						MessageBox.Show(messages.msg[6]);
						return;
					}
					int trapErr = Protocol.Y & 0x7F;
					switch (trapErr)
					{
						// On success both boxes show the text re-converted from the raw value;
						// codes 64..68 show msg[5..9] as in ShowError.
						case 0:
							// riconverte il valore scritto
							txtRifActual.Text = Dati.ConvPar(Dati.InverseConvPar(newValue, Dati.rifer[Dati.nRif].swParam,
								Dati.rifer[Dati.nRif].fscala, Dati.rifer[Dati.nRif].formAss),
								Dati.rifer[Dati.nRif].swParam,
								Dati.rifer[Dati.nRif].fscala, Dati.rifer[Dati.nRif].formAss);
							txtRifNew.Text = txtRifActual.Text;
							break;
						case 64:
							MessageBox.Show(messages.msg[5], "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;
						case 65:
							MessageBox.Show(messages.msg[6], "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;
						case 66:
							MessageBox.Show(messages.msg[7], "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;
						case 67:
							MessageBox.Show(messages.msg[8], "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;
						case 68:
							MessageBox.Show(messages.msg[9], "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							break;
					}
				}
			}
		}


		/// <summary>
		/// fa check e modifica
		/// </summary>
		private void LvCollegClick(object sender, EventArgs e)
		{
			// Only in edit mode: the zero-based index of the clicked row is written as the
			// switch's new value.
			if (setColleg)
			{
				// è abilitato?
				if (lvColleg.Items[lvColleg.SelectedIndices[0]].BackColor == Color.LightGreen)
				{
					// tenta modifica
					if (Dati.swi[Dati.nSwitch].SetValue(lvColleg.SelectedIndices[0]))
					{
						// sincronizza visual
						Thread.Sleep(100);
						UpdateSwitchBox();
					}
					else
					{
						MessageBox.Show(messages.msg[54], "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				else
				{
                    MessageBox.Show(messages.msg[6], "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					
				}
			}
		}

		/// <summary>
		/// aggiorna grandezza visualizzata
		/// </summary>
		private void TmrVisAutoUpdateTick(object sender, EventArgs e)
		{
			// Every 500 ms while auto update is on, refreshes the internal quantity panel, or the
			// parameter panel if that one is visible.
			if (grpVisual.Visible)
			{
				UpdateVisualBox();
			}
			else if (grpParam.Visible)
			{
				// in alternativa, aggiorna anche box parametro
				UpdateParBox();
			}
		}

		/// <summary>
		/// aggiorna stato
		/// </summary>
		private void TmrStatoMacchinaTick(object sender, EventArgs e)
		{
			// Every 1000 ms, polls only the panels that are visible.
			if (grpStato.Visible)
			{
				StatoMacchina.GetValue(true);
			}
			if (grpAllarmi.Visible)
			{
				Allarmi.GetValue();
			}
		}

		/// <summary>
		/// selezionando dalla lista
		/// </summary>
		private void LvParsClick(object sender, EventArgs e)
		{
			// Row index plus one gives the parameter number; setting numPar raises ValueChanged
			// only if the value changes, and that handler refreshes the panel.
			Dati.nPar = lvPars.SelectedIndices[0] + 1;
			numPar.Value = Dati.nPar;
		}

		/// <summary>
		/// selezionando dalla lista
		/// </summary>
		private void NumParClick(object sender, EventArgs e)
		{
			// Reselects the list row for the current parameter, which is row nPar-1.
			lvPars.Items[Dati.nPar - 1].Selected = true;
		}

		/// <summary>
		/// abilita e disabilita il timer che aggiorna il display
		/// </summary>
		private void AutoAggiornamentoToolStripMenuItemClick(object sender, EventArgs e)
		{
			tmrVisAutoUpdate.Enabled = this.autoAggiornamentoToolStripMenuItem.Checked;
		}

		/// <summary>
		/// ripristina visualizzazioni nel caso il mouse lasci la lista
		/// </summary>
		private void ListViewGenAllLeave(object sender, EventArgs e)
		{
			// Clears the selection and detail text so no alarm detail stays shown after focus
			// moves away.
			listViewGenAll.SelectedItems.Clear();
			Allarmi.textDett = "";
			textAllarmi.Text = "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed disposal releases components, which holds the timers, image list and
			// context menu created with it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private System.ComponentModel.IContainer components;

		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.menuMemorizza = new System.Windows.Forms.ToolStripMenuItem();
			this.savingParametersOnEEPROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadingParametersFromEEPROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadingDefaultParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.loadingParametersFromDiskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSalvaSuDisco = new System.Windows.Forms.ToolStripMenuItem();
			this.changeOfPASSWORDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuVisualizzazioni = new System.Windows.Forms.ToolStripMenuItem();
			this.parametriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statoIngressiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.allarmiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.grandezzeInterneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.collegamentiInterniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.autoAggiornamentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPredisposizioni = new System.Windows.Forms.ToolStripMenuItem();
			this.setParametriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setCollegamentiInterniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSimulazioni = new System.Windows.Forms.ToolStripMenuItem();
			this.riferimentiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAutotarature = new System.Windows.Forms.ToolStripMenuItem();
			this.anelloDiCorrenteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.offsetIngressiAnalogiciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCOMSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.azionamentoIndirizzatoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nPortaCOMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.baudrateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.maxTentativiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.retry1 = new System.Windows.Forms.ToolStripMenuItem();
			this.retry2 = new System.Windows.Forms.ToolStripMenuItem();
			this.retry3 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuLingua = new System.Windows.Forms.ToolStripMenuItem();
			this.italianoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cntxtMenuPWD = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.enterPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.StatusCom = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusComError = new System.Windows.Forms.ToolStripStatusLabel();
			this.grpParam = new System.Windows.Forms.GroupBox();
			this.lvPars = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.lblRangePar = new System.Windows.Forms.Label();
			this.txtActPar = new System.Windows.Forms.TextBox();
			this.txtEEPar = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblDescrPar = new System.Windows.Forms.Label();
			this.numPar = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.grpStato = new System.Windows.Forms.GroupBox();
			this.btnAggiornaStato = new System.Windows.Forms.Button();
			this.listViewStatoOut = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.listViewStatoIn = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.grpAllarmi = new System.Windows.Forms.GroupBox();
			this.cmdAggiornaAllarmi = new System.Windows.Forms.Button();
			this.textAllarmi = new System.Windows.Forms.TextBox();
			this.listViewGenAll = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.label4 = new System.Windows.Forms.Label();
			this.grpColleg = new System.Windows.Forms.GroupBox();
			this.lvColleg = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.label5 = new System.Windows.Forms.Label();
			this.txtActColleg = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblDescrSwitch = new System.Windows.Forms.Label();
			this.numSwitch = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.grpVisual = new System.Windows.Forms.GroupBox();
			this.txtG3 = new System.Windows.Forms.TextBox();
			this.txtG2 = new System.Windows.Forms.TextBox();
			this.txtG1 = new System.Windows.Forms.TextBox();
			this.txtGrandAct = new System.Windows.Forms.TextBox();
			this.lblUMVis = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lblDescrVis = new System.Windows.Forms.Label();
			this.numVisual = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.timerStartup = new System.Windows.Forms.Timer(this.components);
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.tmrAutoTar = new System.Windows.Forms.Timer(this.components);
			this.grpRifer = new System.Windows.Forms.GroupBox();
			this.lblRifRange = new System.Windows.Forms.Label();
			this.txtRifNew = new System.Windows.Forms.TextBox();
			this.txtRifActual = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.lblRifDescr = new System.Windows.Forms.Label();
			this.numRifer = new System.Windows.Forms.NumericUpDown();
			this.label16 = new System.Windows.Forms.Label();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.tmrVisAutoUpdate = new System.Windows.Forms.Timer(this.components);
			this.tmrStatoMacchina = new System.Windows.Forms.Timer(this.components);
			this.menuStrip1.SuspendLayout();
			this.cntxtMenuPWD.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.grpParam.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPar)).BeginInit();
			this.grpStato.SuspendLayout();
			this.grpAllarmi.SuspendLayout();
			this.grpColleg.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSwitch)).BeginInit();
			this.grpVisual.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numVisual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.grpRifer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRifer)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.menuMemorizza,
									this.menuVisualizzazioni,
									this.menuPredisposizioni,
									this.menuSimulazioni,
									this.menuAutotarature,
									this.menuCOMSetup,
									this.menuLingua});
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			// 
			// menuMemorizza
			// 
			this.menuMemorizza.Checked = true;
			this.menuMemorizza.CheckState = System.Windows.Forms.CheckState.Checked;
			this.menuMemorizza.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.savingParametersOnEEPROMToolStripMenuItem,
									this.loadingParametersFromEEPROMToolStripMenuItem,
									this.loadingDefaultParametersToolStripMenuItem,
									this.loadingParametersFromDiskToolStripMenuItem,
									this.menuSalvaSuDisco,
									this.changeOfPASSWORDToolStripMenuItem});
			this.menuMemorizza.Name = "menuMemorizza";
			resources.ApplyResources(this.menuMemorizza, "menuMemorizza");
			// 
			// savingParametersOnEEPROMToolStripMenuItem
			// 
			this.savingParametersOnEEPROMToolStripMenuItem.Name = "savingParametersOnEEPROMToolStripMenuItem";
			resources.ApplyResources(this.savingParametersOnEEPROMToolStripMenuItem, "savingParametersOnEEPROMToolStripMenuItem");
			this.savingParametersOnEEPROMToolStripMenuItem.Click += new System.EventHandler(this.SavingParametersOnEEPROMToolStripMenuItemClick);
			// 
			// loadingParametersFromEEPROMToolStripMenuItem
			// 
			this.loadingParametersFromEEPROMToolStripMenuItem.Name = "loadingParametersFromEEPROMToolStripMenuItem";
			resources.ApplyResources(this.loadingParametersFromEEPROMToolStripMenuItem, "loadingParametersFromEEPROMToolStripMenuItem");
			this.loadingParametersFromEEPROMToolStripMenuItem.Click += new System.EventHandler(this.LoadingParametersFromEEPROMToolStripMenuItemClick);
			// 
			// loadingDefaultParametersToolStripMenuItem
			// 
			this.loadingDefaultParametersToolStripMenuItem.Name = "loadingDefaultParametersToolStripMenuItem";
			resources.ApplyResources(this.loadingDefaultParametersToolStripMenuItem, "loadingDefaultParametersToolStripMenuItem");
			this.loadingDefaultParametersToolStripMenuItem.Click += new System.EventHandler(this.LoadingDefaultParametersToolStripMenuItemClick);
			// 
			// loadingParametersFromDiskToolStripMenuItem
			// 
			this.loadingParametersFromDiskToolStripMenuItem.Name = "loadingParametersFromDiskToolStripMenuItem";
			resources.ApplyResources(this.loadingParametersFromDiskToolStripMenuItem, "loadingParametersFromDiskToolStripMenuItem");
			this.loadingParametersFromDiskToolStripMenuItem.Click += new System.EventHandler(this.LoadingParametersFromDiskToolStripMenuItemClick);
			// 
			// menuSalvaSuDisco
			// 
			this.menuSalvaSuDisco.Name = "menuSalvaSuDisco";
			resources.ApplyResources(this.menuSalvaSuDisco, "menuSalvaSuDisco");
			this.menuSalvaSuDisco.Click += new System.EventHandler(this.MenuSalvaSuDiscoClick);
			// 
			// changeOfPASSWORDToolStripMenuItem
			// 
			this.changeOfPASSWORDToolStripMenuItem.Name = "changeOfPASSWORDToolStripMenuItem";
			resources.ApplyResources(this.changeOfPASSWORDToolStripMenuItem, "changeOfPASSWORDToolStripMenuItem");
			// 
			// menuVisualizzazioni
			// 
			this.menuVisualizzazioni.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.parametriToolStripMenuItem,
									this.statoIngressiToolStripMenuItem,
									this.allarmiToolStripMenuItem,
									this.grandezzeInterneToolStripMenuItem,
									this.collegamentiInterniToolStripMenuItem,
									this.toolStripMenuItem1,
									this.autoAggiornamentoToolStripMenuItem});
			this.menuVisualizzazioni.Name = "menuVisualizzazioni";
			resources.ApplyResources(this.menuVisualizzazioni, "menuVisualizzazioni");
			// 
			// parametriToolStripMenuItem
			// 
			this.parametriToolStripMenuItem.Name = "parametriToolStripMenuItem";
			resources.ApplyResources(this.parametriToolStripMenuItem, "parametriToolStripMenuItem");
			this.parametriToolStripMenuItem.Click += new System.EventHandler(this.ParametriToolStripMenuItemClick);
			// 
			// statoIngressiToolStripMenuItem
			// 
			this.statoIngressiToolStripMenuItem.Name = "statoIngressiToolStripMenuItem";
			resources.ApplyResources(this.statoIngressiToolStripMenuItem, "statoIngressiToolStripMenuItem");
			this.statoIngressiToolStripMenuItem.Click += new System.EventHandler(this.StatoIngressiToolStripMenuItemClick);
			// 
			// allarmiToolStripMenuItem
			// 
			this.allarmiToolStripMenuItem.Checked = true;
			this.allarmiToolStripMenuItem.CheckOnClick = true;
			this.allarmiToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.allarmiToolStripMenuItem.Name = "allarmiToolStripMenuItem";
			resources.ApplyResources(this.allarmiToolStripMenuItem, "allarmiToolStripMenuItem");
			this.allarmiToolStripMenuItem.Click += new System.EventHandler(this.AllarmiToolStripMenuItemClick);
			// 
			// grandezzeInterneToolStripMenuItem
			// 
			this.grandezzeInterneToolStripMenuItem.Name = "grandezzeInterneToolStripMenuItem";
			resources.ApplyResources(this.grandezzeInterneToolStripMenuItem, "grandezzeInterneToolStripMenuItem");
			this.grandezzeInterneToolStripMenuItem.Click += new System.EventHandler(this.GrandezzeInterneToolStripMenuItemClick);
			// 
			// collegamentiInterniToolStripMenuItem
			// 
			this.collegamentiInterniToolStripMenuItem.Name = "collegamentiInterniToolStripMenuItem";
			resources.ApplyResources(this.collegamentiInterniToolStripMenuItem, "collegamentiInterniToolStripMenuItem");
			this.collegamentiInterniToolStripMenuItem.Click += new System.EventHandler(this.CollegamentiInterniToolStripMenuItemClick);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// autoAggiornamentoToolStripMenuItem
			// 
			this.autoAggiornamentoToolStripMenuItem.CheckOnClick = true;
			this.autoAggiornamentoToolStripMenuItem.Name = "autoAggiornamentoToolStripMenuItem";
			resources.ApplyResources(this.autoAggiornamentoToolStripMenuItem, "autoAggiornamentoToolStripMenuItem");
			this.autoAggiornamentoToolStripMenuItem.Click += new System.EventHandler(this.AutoAggiornamentoToolStripMenuItemClick);
			// 
			// menuPredisposizioni
			// 
			this.menuPredisposizioni.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.setParametriToolStripMenuItem,
									this.setCollegamentiInterniToolStripMenuItem});
			this.menuPredisposizioni.Name = "menuPredisposizioni";
			resources.ApplyResources(this.menuPredisposizioni, "menuPredisposizioni");
			// 
			// setParametriToolStripMenuItem
			// 
			this.setParametriToolStripMenuItem.Name = "setParametriToolStripMenuItem";
			resources.ApplyResources(this.setParametriToolStripMenuItem, "setParametriToolStripMenuItem");
			this.setParametriToolStripMenuItem.Click += new System.EventHandler(this.SetParametriToolStripMenuItemClick);
			// 
			// setCollegamentiInterniToolStripMenuItem
			// 
			this.setCollegamentiInterniToolStripMenuItem.Name = "setCollegamentiInterniToolStripMenuItem";
			resources.ApplyResources(this.setCollegamentiInterniToolStripMenuItem, "setCollegamentiInterniToolStripMenuItem");
			this.setCollegamentiInterniToolStripMenuItem.Click += new System.EventHandler(this.SetCollegamentiInterniToolStripMenuItemClick);
			// 
			// menuSimulazioni
			// 
			this.menuSimulazioni.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.riferimentiToolStripMenuItem});
			this.menuSimulazioni.Name = "menuSimulazioni";
			resources.ApplyResources(this.menuSimulazioni, "menuSimulazioni");
			// 
			// riferimentiToolStripMenuItem
			// 
			this.riferimentiToolStripMenuItem.Name = "riferimentiToolStripMenuItem";
			resources.ApplyResources(this.riferimentiToolStripMenuItem, "riferimentiToolStripMenuItem");
			this.riferimentiToolStripMenuItem.Click += new System.EventHandler(this.RiferimentiToolStripMenuItemClick);
			// 
			// menuAutotarature
			// 
			this.menuAutotarature.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.anelloDiCorrenteToolStripMenuItem,
									this.offsetIngressiAnalogiciToolStripMenuItem});
			this.menuAutotarature.Name = "menuAutotarature";
			resources.ApplyResources(this.menuAutotarature, "menuAutotarature");
			// 
			// anelloDiCorrenteToolStripMenuItem
			// 
			this.anelloDiCorrenteToolStripMenuItem.Name = "anelloDiCorrenteToolStripMenuItem";
			resources.ApplyResources(this.anelloDiCorrenteToolStripMenuItem, "anelloDiCorrenteToolStripMenuItem");
			this.anelloDiCorrenteToolStripMenuItem.Click += new System.EventHandler(this.AnelloDiCorrenteToolStripMenuItemClick);
			// 
			// offsetIngressiAnalogiciToolStripMenuItem
			// 
			this.offsetIngressiAnalogiciToolStripMenuItem.Name = "offsetIngressiAnalogiciToolStripMenuItem";
			resources.ApplyResources(this.offsetIngressiAnalogiciToolStripMenuItem, "offsetIngressiAnalogiciToolStripMenuItem");
			this.offsetIngressiAnalogiciToolStripMenuItem.Click += new System.EventHandler(this.OffsetIngressiAnalogiciToolStripMenuItemClick);
			// 
			// menuCOMSetup
			// 
			this.menuCOMSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.azionamentoIndirizzatoToolStripMenuItem,
									this.nPortaCOMToolStripMenuItem,
									this.baudrateToolStripMenuItem,
									this.maxTentativiToolStripMenuItem});
			this.menuCOMSetup.Name = "menuCOMSetup";
			resources.ApplyResources(this.menuCOMSetup, "menuCOMSetup");
			// 
			// azionamentoIndirizzatoToolStripMenuItem
			// 
			this.azionamentoIndirizzatoToolStripMenuItem.Name = "azionamentoIndirizzatoToolStripMenuItem";
			resources.ApplyResources(this.azionamentoIndirizzatoToolStripMenuItem, "azionamentoIndirizzatoToolStripMenuItem");
			this.azionamentoIndirizzatoToolStripMenuItem.Click += new System.EventHandler(this.AzionamentoIndirizzatoToolStripMenuItemClick);
			// 
			// nPortaCOMToolStripMenuItem
			// 
			this.nPortaCOMToolStripMenuItem.Name = "nPortaCOMToolStripMenuItem";
			resources.ApplyResources(this.nPortaCOMToolStripMenuItem, "nPortaCOMToolStripMenuItem");
			this.nPortaCOMToolStripMenuItem.Click += new System.EventHandler(this.NPortaCOMToolStripMenuItemClick);
			// 
			// baudrateToolStripMenuItem
			// 
			this.baudrateToolStripMenuItem.Name = "baudrateToolStripMenuItem";
			resources.ApplyResources(this.baudrateToolStripMenuItem, "baudrateToolStripMenuItem");
			this.baudrateToolStripMenuItem.Click += new System.EventHandler(this.BaudrateToolStripMenuItemClick);
			// 
			// maxTentativiToolStripMenuItem
			// 
			this.maxTentativiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.retry1,
									this.retry2,
									this.retry3});
			this.maxTentativiToolStripMenuItem.Name = "maxTentativiToolStripMenuItem";
			resources.ApplyResources(this.maxTentativiToolStripMenuItem, "maxTentativiToolStripMenuItem");
			// 
			// retry1
			// 
			this.retry1.CheckOnClick = true;
			this.retry1.Name = "retry1";
			resources.ApplyResources(this.retry1, "retry1");
			this.retry1.Click += new System.EventHandler(this.Retry1Click);
			// 
			// retry2
			// 
			this.retry2.Checked = true;
			this.retry2.CheckOnClick = true;
			this.retry2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.retry2.Name = "retry2";
			resources.ApplyResources(this.retry2, "retry2");
			this.retry2.Click += new System.EventHandler(this.Retry2Click);
			// 
			// retry3
			// 
			this.retry3.CheckOnClick = true;
			this.retry3.Name = "retry3";
			resources.ApplyResources(this.retry3, "retry3");
			this.retry3.Click += new System.EventHandler(this.Retry3Click);
			// 
			// menuLingua
			// 
			this.menuLingua.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.italianoToolStripMenuItem,
									this.englishToolStripMenuItem});
			this.menuLingua.Name = "menuLingua";
			resources.ApplyResources(this.menuLingua, "menuLingua");
			// 
			// italianoToolStripMenuItem
			// 
			this.italianoToolStripMenuItem.Name = "italianoToolStripMenuItem";
			resources.ApplyResources(this.italianoToolStripMenuItem, "italianoToolStripMenuItem");
			this.italianoToolStripMenuItem.Click += new System.EventHandler(this.ItalianoToolStripMenuItemClick);
			// 
			// englishToolStripMenuItem
			// 
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.EnglishToolStripMenuItemClick);
			// 
			// cntxtMenuPWD
			// 
			this.cntxtMenuPWD.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.enterPasswordToolStripMenuItem});
			this.cntxtMenuPWD.Name = "cntxtMenuPWD";
			resources.ApplyResources(this.cntxtMenuPWD, "cntxtMenuPWD");
			this.cntxtMenuPWD.Opening += new System.ComponentModel.CancelEventHandler(this.CntxtMenuPWDOpening);
			// 
			// enterPasswordToolStripMenuItem
			// 
			this.enterPasswordToolStripMenuItem.Name = "enterPasswordToolStripMenuItem";
			resources.ApplyResources(this.enterPasswordToolStripMenuItem, "enterPasswordToolStripMenuItem");
			this.enterPasswordToolStripMenuItem.Click += new System.EventHandler(this.EnterPasswordToolStripMenuItemClick);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.StatusCom,
									this.StatusComError});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			// 
			// StatusCom
			// 
			resources.ApplyResources(this.StatusCom, "StatusCom");
			this.StatusCom.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.StatusCom.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.StatusCom.Name = "StatusCom";
			// 
			// StatusComError
			// 
			resources.ApplyResources(this.StatusComError, "StatusComError");
			this.StatusComError.BackColor = System.Drawing.SystemColors.Control;
			this.StatusComError.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.StatusComError.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.StatusComError.Name = "StatusComError";
			// 
			// grpParam
			// 
			resources.ApplyResources(this.grpParam, "grpParam");
			this.grpParam.BackColor = System.Drawing.Color.Transparent;
			this.grpParam.Controls.Add(this.lvPars);
			this.grpParam.Controls.Add(this.lblRangePar);
			this.grpParam.Controls.Add(this.txtActPar);
			this.grpParam.Controls.Add(this.txtEEPar);
			this.grpParam.Controls.Add(this.label3);
			this.grpParam.Controls.Add(this.label2);
			this.grpParam.Controls.Add(this.lblDescrPar);
			this.grpParam.Controls.Add(this.numPar);
			this.grpParam.Controls.Add(this.label1);
			this.grpParam.Name = "grpParam";
			this.grpParam.TabStop = false;
			// 
			// lvPars
			// 
			resources.ApplyResources(this.lvPars, "lvPars");
			this.lvPars.BackColor = System.Drawing.SystemColors.Window;
			this.lvPars.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.columnHeader5,
									this.columnHeader7});
			this.lvPars.FullRowSelect = true;
			this.lvPars.GridLines = true;
			this.lvPars.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvPars.HideSelection = false;
			this.lvPars.MultiSelect = false;
			this.lvPars.Name = "lvPars";
			this.lvPars.UseCompatibleStateImageBehavior = false;
			this.lvPars.View = System.Windows.Forms.View.Details;
			this.lvPars.Click += new System.EventHandler(this.LvParsClick);
			// 
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// columnHeader7
			// 
			resources.ApplyResources(this.columnHeader7, "columnHeader7");
			// 
			// lblRangePar
			// 
			resources.ApplyResources(this.lblRangePar, "lblRangePar");
			this.lblRangePar.Name = "lblRangePar";
			// 
			// txtActPar
			// 
			this.txtActPar.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.txtActPar, "txtActPar");
			this.txtActPar.Name = "txtActPar";
			this.txtActPar.ReadOnly = true;
			this.txtActPar.Click += new System.EventHandler(this.TxtActParClick);
			// 
			// txtEEPar
			// 
			this.txtEEPar.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.txtEEPar, "txtEEPar");
			this.txtEEPar.Name = "txtEEPar";
			this.txtEEPar.ReadOnly = true;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// lblDescrPar
			// 
			resources.ApplyResources(this.lblDescrPar, "lblDescrPar");
			this.lblDescrPar.Name = "lblDescrPar";
			// 
			// numPar
			// 
			resources.ApplyResources(this.numPar, "numPar");
			this.numPar.Maximum = new System.Decimal(new int[] {
									99,
									0,
									0,
									0});
			this.numPar.Minimum = new System.Decimal(new int[] {
									1,
									0,
									0,
									0});
			this.numPar.Name = "numPar";
			this.numPar.Value = new System.Decimal(new int[] {
									1,
									0,
									0,
									0});
			this.numPar.ValueChanged += new System.EventHandler(this.NumParValueChanged);
			this.numPar.Click += new System.EventHandler(this.NumParClick);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "gspiaoff.bmp");
			this.imageList2.Images.SetKeyName(1, "gspiav.bmp");
			this.imageList2.Images.SetKeyName(2, "semv12.bmp");
			this.imageList2.Images.SetKeyName(3, "gspia.bmp");
			// 
			// grpStato
			// 
			this.grpStato.BackColor = System.Drawing.SystemColors.Control;
			this.grpStato.Controls.Add(this.btnAggiornaStato);
			this.grpStato.Controls.Add(this.listViewStatoOut);
			this.grpStato.Controls.Add(this.listViewStatoIn);
			resources.ApplyResources(this.grpStato, "grpStato");
			this.grpStato.Name = "grpStato";
			this.grpStato.TabStop = false;
			// 
			// btnAggiornaStato
			// 
			resources.ApplyResources(this.btnAggiornaStato, "btnAggiornaStato");
			this.btnAggiornaStato.Name = "btnAggiornaStato";
			this.btnAggiornaStato.UseVisualStyleBackColor = true;
			this.btnAggiornaStato.Click += new System.EventHandler(this.BtnAggiornaStatoClick);
			// 
			// listViewStatoOut
			// 
			this.listViewStatoOut.BackColor = System.Drawing.SystemColors.Window;
			this.listViewStatoOut.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.columnHeader2});
			this.listViewStatoOut.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			resources.ApplyResources(this.listViewStatoOut, "listViewStatoOut");
			this.listViewStatoOut.Name = "listViewStatoOut";
			this.listViewStatoOut.Scrollable = false;
			this.listViewStatoOut.SmallImageList = this.imageList2;
			this.listViewStatoOut.UseCompatibleStateImageBehavior = false;
			this.listViewStatoOut.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// listViewStatoIn
			// 
			this.listViewStatoIn.BackColor = System.Drawing.SystemColors.Window;
			this.listViewStatoIn.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.columnHeader1});
			this.listViewStatoIn.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			resources.ApplyResources(this.listViewStatoIn, "listViewStatoIn");
			this.listViewStatoIn.Name = "listViewStatoIn";
			this.listViewStatoIn.Scrollable = false;
			this.listViewStatoIn.SmallImageList = this.imageList2;
			this.listViewStatoIn.UseCompatibleStateImageBehavior = false;
			this.listViewStatoIn.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// grpAllarmi
			// 
			this.grpAllarmi.Controls.Add(this.cmdAggiornaAllarmi);
			this.grpAllarmi.Controls.Add(this.textAllarmi);
			this.grpAllarmi.Controls.Add(this.listViewGenAll);
			this.grpAllarmi.Controls.Add(this.label4);
			resources.ApplyResources(this.grpAllarmi, "grpAllarmi");
			this.grpAllarmi.Name = "grpAllarmi";
			this.grpAllarmi.TabStop = false;
			// 
			// cmdAggiornaAllarmi
			// 
			this.cmdAggiornaAllarmi.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.cmdAggiornaAllarmi, "cmdAggiornaAllarmi");
			this.cmdAggiornaAllarmi.Name = "cmdAggiornaAllarmi";
			this.cmdAggiornaAllarmi.UseVisualStyleBackColor = false;
			this.cmdAggiornaAllarmi.Click += new System.EventHandler(this.CmdAggiornaAllarmiClick);
			// 
			// textAllarmi
			// 
			resources.ApplyResources(this.textAllarmi, "textAllarmi");
			this.textAllarmi.Name = "textAllarmi";
			// 
			// listViewGenAll
			// 
			this.listViewGenAll.BackColor = System.Drawing.SystemColors.Window;
			this.listViewGenAll.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.columnHeader3});
			this.listViewGenAll.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewGenAll.HideSelection = false;
			resources.ApplyResources(this.listViewGenAll, "listViewGenAll");
			this.listViewGenAll.Name = "listViewGenAll";
			this.listViewGenAll.Scrollable = false;
			this.listViewGenAll.SmallImageList = this.imageList2;
			this.listViewGenAll.UseCompatibleStateImageBehavior = false;
			this.listViewGenAll.View = System.Windows.Forms.View.Details;
			this.listViewGenAll.Click += new System.EventHandler(this.ListViewGenAllClick);
			this.listViewGenAll.Leave += new System.EventHandler(this.ListViewGenAllLeave);
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// grpColleg
			// 
			resources.ApplyResources(this.grpColleg, "grpColleg");
			this.grpColleg.BackColor = System.Drawing.Color.Transparent;
			this.grpColleg.Controls.Add(this.lvColleg);
			this.grpColleg.Controls.Add(this.label5);
			this.grpColleg.Controls.Add(this.txtActColleg);
			this.grpColleg.Controls.Add(this.textBox2);
			this.grpColleg.Controls.Add(this.label6);
			this.grpColleg.Controls.Add(this.label7);
			this.grpColleg.Controls.Add(this.lblDescrSwitch);
			this.grpColleg.Controls.Add(this.numSwitch);
			this.grpColleg.Controls.Add(this.label9);
			this.grpColleg.Name = "grpColleg";
			this.grpColleg.TabStop = false;
			// 
			// lvColleg
			// 
			resources.ApplyResources(this.lvColleg, "lvColleg");
			this.lvColleg.BackColor = System.Drawing.SystemColors.Window;
			this.lvColleg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.columnHeader4});
			this.lvColleg.GridLines = true;
			this.lvColleg.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvColleg.HideSelection = false;
			this.lvColleg.MultiSelect = false;
			this.lvColleg.Name = "lvColleg";
			this.lvColleg.SmallImageList = this.imageList2;
			this.lvColleg.UseCompatibleStateImageBehavior = false;
			this.lvColleg.View = System.Windows.Forms.View.Details;
			this.lvColleg.Click += new System.EventHandler(this.LvCollegClick);
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// txtActColleg
			// 
			resources.ApplyResources(this.txtActColleg, "txtActColleg");
			this.txtActColleg.Name = "txtActColleg";
			this.txtActColleg.ReadOnly = true;
			// 
			// textBox2
			// 
			resources.ApplyResources(this.textBox2, "textBox2");
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// lblDescrSwitch
			// 
			resources.ApplyResources(this.lblDescrSwitch, "lblDescrSwitch");
			this.lblDescrSwitch.Name = "lblDescrSwitch";
			// 
			// numSwitch
			// 
			resources.ApplyResources(this.numSwitch, "numSwitch");
			this.numSwitch.Maximum = new System.Decimal(new int[] {
									70,
									0,
									0,
									0});
			this.numSwitch.Minimum = new System.Decimal(new int[] {
									1,
									0,
									0,
									0});
			this.numSwitch.Name = "numSwitch";
			this.numSwitch.Value = new System.Decimal(new int[] {
									1,
									0,
									0,
									0});
			this.numSwitch.ValueChanged += new System.EventHandler(this.NumSwitchValueChanged);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// grpVisual
			// 
			this.grpVisual.BackColor = System.Drawing.Color.Transparent;
			this.grpVisual.Controls.Add(this.txtG3);
			this.grpVisual.Controls.Add(this.txtG2);
			this.grpVisual.Controls.Add(this.txtG1);
			this.grpVisual.Controls.Add(this.txtGrandAct);
			this.grpVisual.Controls.Add(this.lblUMVis);
			this.grpVisual.Controls.Add(this.label10);
			this.grpVisual.Controls.Add(this.lblDescrVis);
			this.grpVisual.Controls.Add(this.numVisual);
			this.grpVisual.Controls.Add(this.label13);
			resources.ApplyResources(this.grpVisual, "grpVisual");
			this.grpVisual.Name = "grpVisual";
			this.grpVisual.TabStop = false;
			// 
			// txtG3
			// 
			resources.ApplyResources(this.txtG3, "txtG3");
			this.txtG3.Name = "txtG3";
			// 
			// txtG2
			// 
			resources.ApplyResources(this.txtG2, "txtG2");
			this.txtG2.Name = "txtG2";
			// 
			// txtG1
			// 
			resources.ApplyResources(this.txtG1, "txtG1");
			this.txtG1.Name = "txtG1";
			// 
			// txtGrandAct
			// 
			resources.ApplyResources(this.txtGrandAct, "txtGrandAct");
			this.txtGrandAct.Name = "txtGrandAct";
			// 
			// lblUMVis
			// 
			resources.ApplyResources(this.lblUMVis, "lblUMVis");
			this.lblUMVis.Name = "lblUMVis";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// lblDescrVis
			// 
			resources.ApplyResources(this.lblDescrVis, "lblDescrVis");
			this.lblDescrVis.Name = "lblDescrVis";
			// 
			// numVisual
			// 
			resources.ApplyResources(this.numVisual, "numVisual");
			this.numVisual.Maximum = new System.Decimal(new int[] {
									34,
									0,
									0,
									0});
			this.numVisual.Name = "numVisual";
			this.numVisual.ValueChanged += new System.EventHandler(this.NumVisualValueChanged);
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// timerStartup
			// 
			this.timerStartup.Tick += new System.EventHandler(this.TimerStartupTick);
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// tmrAutoTar
			// 
			this.tmrAutoTar.Interval = 1000;
			this.tmrAutoTar.Tick += new System.EventHandler(this.TmrAutoTarTick);
			// 
			// grpRifer
			// 
			this.grpRifer.BackColor = System.Drawing.Color.Transparent;
			this.grpRifer.Controls.Add(this.lblRifRange);
			this.grpRifer.Controls.Add(this.txtRifNew);
			this.grpRifer.Controls.Add(this.txtRifActual);
			this.grpRifer.Controls.Add(this.label12);
			this.grpRifer.Controls.Add(this.label14);
			this.grpRifer.Controls.Add(this.lblRifDescr);
			this.grpRifer.Controls.Add(this.numRifer);
			this.grpRifer.Controls.Add(this.label16);
			resources.ApplyResources(this.grpRifer, "grpRifer");
			this.grpRifer.Name = "grpRifer";
			this.grpRifer.TabStop = false;
			// 
			// lblRifRange
			// 
			resources.ApplyResources(this.lblRifRange, "lblRifRange");
			this.lblRifRange.Name = "lblRifRange";
			// 
			// txtRifNew
			// 
			this.txtRifNew.BackColor = System.Drawing.Color.LightGreen;
			this.txtRifNew.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.txtRifNew, "txtRifNew");
			this.txtRifNew.Name = "txtRifNew";
			this.txtRifNew.ReadOnly = true;
			this.txtRifNew.Click += new System.EventHandler(this.TxtRifNewClick);
			// 
			// txtRifActual
			// 
			resources.ApplyResources(this.txtRifActual, "txtRifActual");
			this.txtRifActual.Name = "txtRifActual";
			this.txtRifActual.ReadOnly = true;
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// lblRifDescr
			// 
			resources.ApplyResources(this.lblRifDescr, "lblRifDescr");
			this.lblRifDescr.Name = "lblRifDescr";
			// 
			// numRifer
			// 
			resources.ApplyResources(this.numRifer, "numRifer");
			this.numRifer.Maximum = new System.Decimal(new int[] {
									2,
									0,
									0,
									0});
			this.numRifer.Minimum = new System.Decimal(new int[] {
									1,
									0,
									0,
									0});
			this.numRifer.Name = "numRifer";
			this.numRifer.Value = new System.Decimal(new int[] {
									1,
									0,
									0,
									0});
			this.numRifer.ValueChanged += new System.EventHandler(this.NumRiferValueChanged);
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = "openFileDialog1";
			// 
			// tmrVisAutoUpdate
			// 
			this.tmrVisAutoUpdate.Interval = 500;
			this.tmrVisAutoUpdate.Tick += new System.EventHandler(this.TmrVisAutoUpdateTick);
			// 
			// tmrStatoMacchina
			// 
			this.tmrStatoMacchina.Interval = 1000;
			this.tmrStatoMacchina.Tick += new System.EventHandler(this.TmrStatoMacchinaTick);
			// 
			// Form1
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.grpAllarmi);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.grpColleg);
			this.Controls.Add(this.grpRifer);
			this.Controls.Add(this.grpVisual);
			this.Controls.Add(this.grpParam);
			this.Controls.Add(this.grpStato);
			this.ContextMenuStrip = this.cntxtMenuPWD;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1FormClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.cntxtMenuPWD.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.grpParam.ResumeLayout(false);
			this.grpParam.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPar)).EndInit();
			this.grpStato.ResumeLayout(false);
			this.grpAllarmi.ResumeLayout(false);
			this.grpAllarmi.PerformLayout();
			this.grpColleg.ResumeLayout(false);
			this.grpColleg.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSwitch)).EndInit();
			this.grpVisual.ResumeLayout(false);
			this.grpVisual.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numVisual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.grpRifer.ResumeLayout(false);
			this.grpRifer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRifer)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
