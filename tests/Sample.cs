using System;
using System.IO;

namespace TournamentMaster05.Tests
{
	/// <summary>
	/// Copies of the sample database, so that a test may save over them.
	/// </summary>
	public static class Sample
	{
		/// <summary>
		/// The main and the language file, copied to a new folder.
		/// </summary>
		public static string[] Copy()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			string[] paths = { Path.Combine(dir, "main.db"), Path.Combine(dir, "lang.db") };
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "main.db"), paths[0]);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang.db"), paths[1]);
			return paths;
		}

		/// <summary>
		/// Rtsg key of a squad or, with squad 0, of its group.
		/// </summary>
		public static int Key(int tournament, int turn, int group, int squad)
		{
			return (tournament << 20) + (turn << 16) + (group << 8) + squad;
		}
	}
}
