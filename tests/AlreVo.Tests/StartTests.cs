/*
 * Checks the state Form1's startup leaves: the list views hold 16 inputs, 8 outputs and 6 alarms
 * with Italian names from the resources, Dati holds parameter descriptions and switch options, and
 * imageList2 holds four images.
 */
using System.Windows.Forms;
using AlreVo;
using Xunit;

namespace AlreVo.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartFillsTheListsAndDataFromTheResources()
		{
			Ui.Run(() =>
			{
				ListView inputs = Ui.Field<ListView>("listViewStatoIn");
				ListView outputs = Ui.Field<ListView>("listViewStatoOut");
				ListView alarms = Ui.Field<ListView>("listViewGenAll");
				Assert.Equal(16, inputs.Items.Count);
				Assert.Equal("Ingresso 01", inputs.Items[0].Text);
				Assert.Equal(8, outputs.Items.Count);
				Assert.Equal("Uscita 8", outputs.Items[7].Text);
				Assert.Equal(6, alarms.Items.Count);
				Assert.Equal("Sovracorrente", alarms.Items[0].Text);
				Assert.StartsWith("Corrente nominale", Dati.par[81].descr);
				Assert.Equal(new[] { "L02", "Percentuale", "Assoluto" }, Dati.swi[5].opzioni);
				Assert.Equal(4, Ui.Field<ImageList>("imageList2").Images.Count);
			});
		}
	}
}
