using System;
using System.Windows.Forms;

namespace AlreVo
{
	/// <summary>
	/// Avvio del programma.
	/// </summary>
	static class Program
	{
		/// <summary>
		/// Punto di ingresso: apre la finestra principale.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}
	}
}
