/*
 * Runs the menu jobs that open dialogs: each test calls a Form1 handler inside Ui.Dialogs, which
 * fills each modal dialog in turn, presses its accept button, and returns the titles and message
 * texts seen. Test files go to the temporary folder and are deleted after use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlreVo;
using Xunit;

namespace AlreVo.Tests
{
	/// <summary>
	/// The menu jobs that go through dialogs, through Form1's own handlers, with the dialogs answered
	/// as a user would (Ui.Dialogs), over the drive stand-in.
	/// </summary>
	public class MenuTests
	{
		/// <summary>
		/// Passes the named menu item as sender, or null when no item is named.
		/// </summary>
		static void Click(string handler, string item = null)
		{
			Ui.Call(handler, item == null ? null : Ui.Field<ToolStripMenuItem>(item), EventArgs.Empty);
		}

		[Fact]
		public void OnlyThePasswordThatIsCheckedEnablesTheLockedMenus()
		{
			Ui.Run(() =>
			{
				ToolStripMenuItem[] locked = new[] { "menuMemorizza", "menuPredisposizioni", "menuSimulazioni", "menuAutotarature" }
					.Select(Ui.Field<ToolStripMenuItem>).ToArray();
				// seen[1] is the refusal box, with an empty title and msg[14] as text; the locked
				// menus stay disabled.
				List<string> seen = Ui.Dialogs(() => Click("EnterPasswordToolStripMenuItemClick"), Ui.Type("wrong"));
				Assert.Equal("|" + messages.msg[14], seen[1]);
				Assert.All(locked, m => Assert.False(m.Enabled));
				Ui.Dialogs(() => Click("EnterPasswordToolStripMenuItemClick"), Ui.Type("CHANGEME"));
				Assert.All(locked, m => Assert.True(m.Enabled));
			});
		}

		[Fact]
		public void SaveToDiskWritesEveryParameterAndSwitchFromRam()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
			Ui.Run(() =>
			{
				Dati.par[12].SetValue(4321);
				Ui.Field<SaveFileDialog>("saveFileDialog").FileName = file;
				Ui.Dialogs(() => Click("MenuSalvaSuDiscoClick"));
				Dati.par[12].SetValue(444);
			});
			string[] lines = File.ReadAllLines(file);
			File.Delete(file);
			// The file holds every parameter and switch from RAM, 99 P and 70 S lines, numbered
			// with two digits as in P01 and S70.
			Assert.Equal(99, lines.Count(l => l.StartsWith("P")));
			Assert.Equal(70, lines.Count(l => l.StartsWith("S")));
			Assert.Contains("P12=4321", lines);
			Assert.Contains("P01=37", lines);
			Assert.Contains("S70=0", lines);
		}

		[Fact]
		public void LoadFromDiskWritesUpToAnUnreadableLineAndListsTheRefusedOnes()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
			// Comment and empty lines are skipped and a trailing "; nota" is ignored; P04=2500 is
			// refused by the drive, and reading stops at P1x=5, so P15 after it keeps its value.
			File.WriteAllLines(file, new[] { "; commento", "", "P14=1500 ; nota", "S12=7", "P04=2500", "P1x=5", "P15=600" });
			Ui.Run(() =>
			{
				int p15 = Dati.par[15].GetValue();
				Ui.Field<OpenFileDialog>("openFileDialog").FileName = file;
				List<string> seen = Ui.Dialogs(() => Click("LoadingParametersFromDiskToolStripMenuItemClick"));
				File.Delete(file);
				// seen[2] names the unreadable line; seen[3] lists the refused writes, here P4
				// with msg[5].
				Assert.Equal("P1x=5|" + messages.msg[64], seen[2]);
				Assert.Equal(messages.msg[56] + "|P4 - " + messages.msg[5] + "\r\n", seen[3]);
				Assert.Equal(1500, Dati.par[14].GetValue());
				Dati.swi[12].GetValue();
				Assert.Equal(7, Dati.swi[12].ramValue);
				Assert.Equal(p15, Dati.par[15].GetValue());
				Dati.par[14].SetValue(518);
				Dati.swi[12].SetValue(12);
			});
		}

		[Fact]
		public void ComSetupTakesANewAddressPortAndBaudRate()
		{
			Ui.Run(() =>
			{
				int errors = Communication.nErrCom;
				Ui.Dialogs(() => Click("AzionamentoIndirizzatoToolStripMenuItemClick", "azionamentoIndirizzatoToolStripMenuItem"), Ui.Type("2"));
				// Address 2 gets no reply, and all the retries together add one error.
				Assert.False(Protocol.Lettura(Protocol.tipoRecord.Param, 1, 0));
				Assert.Equal(errors + 1, Communication.nErrCom);
				Ui.Dialogs(() => Click("AzionamentoIndirizzatoToolStripMenuItemClick", "azionamentoIndirizzatoToolStripMenuItem"), Ui.Type("255"));
				Assert.True(Protocol.Lettura(Protocol.tipoRecord.Param, 1, 0));
				// Text that is not a number brings the msg[6] box and leaves the address at 255.
				List<string> seen = Ui.Dialogs(() => Click("AzionamentoIndirizzatoToolStripMenuItemClick", "azionamentoIndirizzatoToolStripMenuItem"), Ui.Type("abc"));
				Assert.Equal("|" + messages.msg[6], seen[1]);
				Assert.Equal(255, Communication.slave_address);

				string port = Communication.comPort;
				Ui.Dialogs(() => Click("NPortaCOMToolStripMenuItemClick", "nPortaCOMToolStripMenuItem"), Ui.Type(port + "-none"));
				// A port name that cannot be opened leaves the port closed until a working name is
				// given again.
				Assert.False(Communication.COM.IsOpen);
				Ui.Dialogs(() => Click("NPortaCOMToolStripMenuItemClick", "nPortaCOMToolStripMenuItem"), Ui.Type(port));
				Assert.True(Protocol.Lettura(Protocol.tipoRecord.Param, 1, 0));

				Ui.Dialogs(() => Click("BaudrateToolStripMenuItemClick"), f => ((FormBaudRate)f).rb38400.Checked = true);
				Assert.Equal(38400, Communication.COM.BaudRate);
				Assert.True(Protocol.Lettura(Protocol.tipoRecord.Param, 1, 0));
				// 9600 is set back because the frame-time test in DriveTests counts on it.
				Ui.Dialogs(() => Click("BaudrateToolStripMenuItemClick"), f => ((FormBaudRate)f).rb9600.Checked = true);
				Assert.Equal(9600, Communication.COM.BaudRate);
			});
		}
	}
}
