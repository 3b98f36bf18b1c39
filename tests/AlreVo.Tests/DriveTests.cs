/*
 * Runs the drive jobs end to end: each test queues its body on the window's thread with Ui.Run and
 * checks what the drive in stubs/Drive.cs answers from stubs/drive.txt. Several tests put changed
 * values back, since the drive's memory lasts across tests.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using AlreVo;
using Xunit;

namespace AlreVo.Tests
{
	/// <summary>
	/// The drive jobs, through the program's own classes as Form1 calls them, over the real port and
	/// the drive stand-in (stubs/drive.txt gives the values).
	/// </summary>
	public class DriveTests
	{
		/// <summary>
		/// Formats with the current culture, so expected texts follow its decimal separator rather
		/// than a fixed '.'.
		/// </summary>
		static string F(double v, string format)
		{
			return v.ToString(format);
		}

		[Fact]
		public void ParameterRamAndEepromCopiesAreReadConvertedForDisplay()
		{
			Ui.Run(() =>
			{
				Dati.abs_sw = false;
				// RAM gets 100 while EEPROM keeps its file value; GetValueConv reads both copies
				// and shows tenths: 100 becomes 10.0, the EEPROM's 74 becomes 7.4.
				Dati.par[2].SetValue(100);
				Dati.par[2].GetValueConv();
				Dati.par[2].SetValue(74);
				Assert.Equal(F(10.0, "0.0"), Ui.Form.txtActPar.Text);
				Assert.Equal(F(7.4, "0.0"), Ui.Form.txtEEPar.Text);
			});
		}

		[Fact]
		public void ParameterIsWrittenAndReadBack()
		{
			Ui.Run(() =>
			{
				Dati.abs_sw = false;
				Assert.True(Dati.par[7].SetValueConv(F(12.5, "0.0")));
				// Y is the last reply's status byte; the drive adds 0x80 while any alarm is
				// active, so that bit is masked off.
				Assert.Equal(0, Protocol.Y & 0x7F);
				Assert.Equal(125, Dati.par[7].GetValue());
			});
		}

		[Fact]
		public void WriteOutsideTheLimitsIsAnswered64AndNotStored()
		{
			Ui.Run(() =>
			{
				Dati.abs_sw = false;
				// True only means the exchange worked: the drive refused 2001 as outside this
				// parameter's limits, answered 64 and kept 111.
				Assert.True(Dati.par[3].SetValue(2001));
				Assert.Equal(64, Protocol.Y & 0x7F);
				Assert.Equal(111, Dati.par[3].GetValue());
			});
		}

		[Fact]
		public void SwitchIsShownWithItsOptionsAndWritten()
		{
			Ui.Run(() =>
			{
				Dati.nSwitch = 3;
				Ui.Call("UpdateSwitchBox");
				ListView lv = Ui.Form.lvColleg;
				// One item per option; the item at the current value 1 carries image 2.
				Assert.Equal(Dati.swi[3].nopz, lv.Items.Count);
				Assert.Equal("1", Ui.Form.txtActColleg.Text);
				Assert.Equal(2, lv.Items[1].ImageIndex);
				Assert.True(Dati.swi[3].SetValue(2));
				Assert.Equal(2, Dati.swi[3].GetValue());
				Dati.swi[3].SetValue(1);
				// switch 30 takes its options from line 31 of the switch text
				Dati.nSwitch = 30;
				Ui.Call("UpdateSwitchBox");
				Assert.Equal(3, lv.Items.Count);
			});
		}

		[Fact]
		public void ReferenceIsWrittenAndReadBack()
		{
			Ui.Run(() =>
			{
				Dati.abs_sw = false;
				// -50.0 is stored as -2048, that is 4096 counts per 100.0; rifer's GetValue
				// returns whether the read worked and leaves the value in ramValue.
				Dati.rifer[2].SetValueConv(F(-50.0, "0.0"));
				Assert.True(Dati.rifer[2].GetValue());
				Assert.Equal(-2048, Dati.rifer[2].ramValue);
				Assert.Equal(F(-50.0, "0.0"), Dati.rifer[2].Conv());
			});
		}

		[Fact]
		public void QuantityAndMultiViewAreShown()
		{
			Ui.Run(() =>
			{
				Dati.abs_sw = false;
				Dati.nGnd = 5;
				Ui.Call("UpdateVisualBox");
				Assert.Equal(F(56.5, "0.0"), Ui.Field<TextBox>("txtGrandAct").Text);
				// On the same 4096-per-100.0 scale, the G3 value 512 from the split-frame test
				// shows here as 12.5.
				Dati.nGnd = 21;
				Ui.Call("UpdateVisualBox");
				Assert.Equal(F(50.0, "0.0"), Ui.Field<TextBox>("txtGrandAct").Text);
				Assert.Equal(F(25.0, "0.0"), Ui.Field<TextBox>("txtG1").Text);
				Assert.Equal(F(-25.0, "0.0"), Ui.Field<TextBox>("txtG2").Text);
				Assert.Equal(F(12.5, "0.0"), Ui.Field<TextBox>("txtG3").Text);
			});
		}

		[Fact]
		public void InputsAndOutputsAreReadIntoTheListViews()
		{
			Ui.Run(() =>
			{
				Assert.True(StatoMacchina.GetValue(true));
				ListView inputs = Ui.Field<ListView>("listViewStatoIn");
				ListView outputs = Ui.Field<ListView>("listViewStatoOut");
				// 0xA025 sets bits 0, 2, 5, 13 and 15; image 1 marks an active bit, image 0 an
				// idle one.
				for (int i = 0; i < 16; i++)
					Assert.Equal((0xA025 >> i) & 1, inputs.Items[i].ImageIndex);
				for (int i = 0; i < 8; i++)
					Assert.Equal((0x13 >> i) & 1, outputs.Items[i].ImageIndex);
			});
		}

		[Fact]
		public void AlarmsAreReadIntoTheListAndAnAlarmsDetailText()
		{
			Ui.Run(() =>
			{
				Allarmi.GetValue();
				ListView alarms = Ui.Field<ListView>("listViewGenAll");
				// The drive sets bit 3+n of the general word while alarm n has detail bits, so
				// alarms 0 and 3 show image 3.
				Assert.Equal(new[] { 3, 0, 0, 3, 0, 0 }, new[] { alarms.Items[0].ImageIndex, alarms.Items[1].ImageIndex,
					alarms.Items[2].ImageIndex, alarms.Items[3].ImageIndex, alarms.Items[4].ImageIndex, alarms.Items[5].ImageIndex });
				Allarmi.numeroAllarme = 3;
				Allarmi.GetValueDett();
				Assert.Equal("Sovratemperatura: causa 1\r\nSovratemperatura: causa 15\r\n", Ui.Form.textAllarmi.Text);
			});
		}

		[Fact]
		public void DirectCommandsSaveRestoreAndLoadDefaults()
		{
			Ui.Run(() =>
			{
				Dati.par[9].SetValue(500);
				Ui.Call("SavingParametersOnEEPROMToolStripMenuItemClick", null, EventArgs.Empty);
				// With last argument 1 the read returns the EEPROM copy, proving the save reached
				// it.
				Protocol.Lettura(Protocol.tipoRecord.Param, 9, 1);
				Assert.Equal(500, Protocol.Val);
				Dati.par[9].SetValue(600);
				Ui.Call("LoadingParametersFromEEPROMToolStripMenuItemClick", null, EventArgs.Empty);
				Assert.Equal(500, Dati.par[9].GetValue());
				Ui.Call("LoadingDefaultParametersToolStripMenuItemClick", null, EventArgs.Empty);
				Assert.Equal(333, Dati.par[9].GetValue());
				Ui.Call("SavingParametersOnEEPROMToolStripMenuItemClick", null, EventArgs.Empty);
			});
		}

		[Fact]
		public void CalibrationGoesFromBusyToDone()
		{
			Ui.Run(() =>
			{
				Form2 wait = Ui.Field<Form2>("formWait");
				int retry = Protocol.maxRetry;
				// After the calibration command the drive answers status 1, busy, for three
				// seconds, while the wait window's button stays disabled.
				Ui.Call("AnelloDiCorrenteToolStripMenuItemClick", null, EventArgs.Empty);
				Ui.Call("TmrAutoTarTick", null, EventArgs.Empty);
				Assert.Equal(1, Protocol.Y & 0x7F);
				Assert.False(wait.button1.Enabled);
				// Polls once a second, at most ten times, until the busy status ends and the
				// button is enabled.
				for (int i = 0; i < 10 && !wait.button1.Enabled; i++)
				{
					Thread.Sleep(1000);
					Ui.Call("TmrAutoTarTick", null, EventArgs.Empty);
				}
				Assert.True(wait.button1.Enabled);
				Assert.Equal(retry, Protocol.maxRetry);
				wait.button1.PerformClick();
				Assert.True(Ui.Form.Enabled);
				Assert.False(wait.Visible);
			});
		}

		[Fact]
		public void AFrameSplitAcrossTwoReadsIsPutBackTogether()
		{
			// The stand-in writes every reply in two parts with a pause between them.
			Ui.Run(() =>
			{
				Assert.True(Protocol.Lettura(Protocol.tipoRecord.Multip, 0, 0));
				// A Multip reply has 12 data bytes plus 6 framing bytes: 18 in all, closing 0x29
				// at index 17.
				Assert.Equal(18, Communication.cntrx);
				Assert.Equal(0x29, Communication.bufrx[17]);
				Assert.Equal(512, Protocol.G3);
			});
		}

		[Fact]
		public void TheLineIsHeldForTheFrameTimeAndAReplyDuringItIsKept()
		{
			Ui.Run(() =>
			{
				Communication.CreatePkt(Convert.ToByte(Protocol.tipoRecord.Param), new byte[] { 1, 0, 0, 0 }, 4);
				Stopwatch sw = Stopwatch.StartNew();
				Communication.SendPkt();
				// the 10 ms pause before the write, then 10 bytes at 9600 baud: 10.4 ms
				Assert.True(sw.ElapsedMilliseconds >= 20, sw.ElapsedMilliseconds + " ms");
				// the stand-in's reply comes in about 6 ms, while the frame is still held
				while (!Communication.pktReceived && !Communication.pktTimeout)
					Thread.Sleep(1);
				Assert.True(Communication.pktReceived);
			});
		}

		[Fact]
		public void NoAnswerEndsInTheRetriesFailureAndTheErrorCounter()
		{
			Ui.Run(() =>
			{
				int errors = Communication.nErrCom;
				// The drive answers only its own address 1 and broadcast 0xFF, so address 2 gets
				// no reply; finally restores 0xFF even if the assert throws.
				Communication.slave_address = 2;
				try
				{
					Assert.False(Protocol.Lettura(Protocol.tipoRecord.Param, 1, 0));
				}
				finally
				{
					Communication.slave_address = 0xFF;
				}
				Assert.Equal(errors + 1, Communication.nErrCom);
				Assert.True(Protocol.Lettura(Protocol.tipoRecord.Param, 1, 0));
			});
		}

		[Fact]
		public void HundredthsAreWrittenAsTheInverseOfTheirDisplay()
		{
			Dati.abs_sw = false;
			Assert.Equal(1234, Dati.InverseConvPar(F(12.34, "0.00"), 3, 4096, -1));
			Assert.Equal(F(12.34, "0.00"), Dati.ConvPar(1234, 3, 4096, -1));
		}

		[Fact]
		public void AReplyWhoseDataHolds0x29IsReadWhole()
		{
			Ui.Run(() =>
			{
				// 0x2929 puts two bytes equal to the closing 0x29 inside the data, so the reader
				// must go by the length byte; 370 is restored afterwards.
				Assert.True(Dati.par[10].SetValue(0x2929));
				Assert.Equal(0x2929, Dati.par[10].GetValue());
				Dati.par[10].SetValue(370);
			});
		}
	}
}
