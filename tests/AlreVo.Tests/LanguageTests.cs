/*
 * Checks that the neutral resources, read with the invariant culture, hold Italian text and the
 * "en" ones English, for Form1's designer resources, the AlreVo.stringhe strings and the msg
 * entry, a byte array decoded here as UTF-8 text.
 */
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Text;
using AlreVo;
using Xunit;

namespace AlreVo.Tests
{
	public class LanguageTests
	{
		[Fact]
		public void EnglishResourcesStandWhereTheNeutralOnesAreItalian()
		{
			CultureInfo en = CultureInfo.GetCultureInfo("en");
			ComponentResourceManager form = new ComponentResourceManager(typeof(Form1));
			Assert.Equal("Alarms", form.GetString("grpAllarmi.Text", en));
			Assert.Equal("Allarmi", form.GetString("grpAllarmi.Text", CultureInfo.InvariantCulture));
			ResourceManager strings = new ResourceManager("AlreVo.stringhe", typeof(Form1).Assembly);
			Assert.Equal("COM port open", strings.GetString("comStatusOpen", en));
			Assert.Equal("Porta COM aperta", strings.GetString("comStatusOpen", CultureInfo.InvariantCulture));
			Assert.Contains("MSG 067 Cancel", Encoding.UTF8.GetString((byte[])strings.GetObject("msg", en)));
			Assert.Contains("MSG 067 Annulla", Encoding.UTF8.GetString((byte[])strings.GetObject("msg", CultureInfo.InvariantCulture)));
		}
	}
}
