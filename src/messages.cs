/*
 * Init decodes a UTF-8 byte table and stores each line's text in msg at the index that line names.
 */
using System;
using System.Text;

namespace AlreVo
{
	public static class messages
	{

		#region function Init()
		public static void Init()
		{
			int pos;


			UTF8Encoding codifica = new System.Text.UTF8Encoding();

			string ss = codifica.GetString(AlreVo.stringhe.msg);

			string[] righe1 = ss.Split('\n');

			// The last line's three-digit number sets the size of msg, so it must be the highest.
			int max=Convert.ToInt32(righe1[righe1.Length-1].Substring(4,3));

			msg = new string[max + 1];

			for (int i = 0; i < righe1.Length; i++)
			{
				pos = Convert.ToInt32(righe1[i].Substring(4, 3));

				// Trims the carriage return left by CRLF line endings.
				msg[pos] = (righe1[i].Substring(8)).Trim('\r');
			}
		}
		#endregion

		#region variabili pubbliche
		public static string[] msg;
		#endregion

		
	}
}
