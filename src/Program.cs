using System;
using System.Windows.Forms;

namespace TournamentMaster05
{
	/// <summary>
	/// Starts the editor on a main database file and a language database file.
	/// </summary>
	public class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			if(args.Length < 2)
			{
				Console.WriteLine("Usage: TournamentMaster05.exe <main database file> <language database file>");
				return;
			}
			Application.Run(new TrmMasterForm(args[0], args[1]));
		}
	}
}
