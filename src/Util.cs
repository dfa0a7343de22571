namespace TournamentMaster05
{
	/// <summary>
	/// Finds and counts the strings of the language table (table 0 of the language file). Its keys
	/// fall in four blocks: generic strings below TournamentKeys, then tournament, stadium and team
	/// strings, each keyed block base + id * 10 + kind.
	/// </summary>
	public class Util
	{
		public const int TournamentKeys = 10000000;
		public const int StadiumKeys = 20000000;
		public const int TeamKeys = 30000000;

		/// <summary>
		/// The string of kind kind of the tournament asset assetId, or null where there is none.
		/// </summary>
		public static string SearchTournamentString(Table langTable, int assetId, int kind)
		{
			return SearchString(langTable, TournamentKeys + assetId * 10 + kind);
		}

		/// <summary>
		/// The string of kind kind of the team teamId, or null where there is none.
		/// </summary>
		public static string SearchTeamString(Table langTable, int teamId, int kind)
		{
			return SearchString(langTable, TeamKeys + teamId * 10 + kind);
		}

		public static int CountGenericString(Table langTable)
		{
			return CountStrings(langTable, int.MinValue, TournamentKeys);
		}

		public static int CountTournamentString(Table langTable)
		{
			return CountStrings(langTable, TournamentKeys, StadiumKeys);
		}

		public static int CountStadiumString(Table langTable)
		{
			return CountStrings(langTable, StadiumKeys, TeamKeys);
		}

		public static int CountTeamString(Table langTable)
		{
			return CountStrings(langTable, TeamKeys, int.MaxValue);
		}

		private static string SearchString(Table langTable, int key)
		{
			foreach(Record record in langTable.Records)
			{
				if(record.KeyField[0] == key) return record.StringField[0];
			}
			return null;
		}

		/// <summary>
		/// Counts the records whose key lies from first up to, not including, end.
		/// </summary>
		private static int CountStrings(Table langTable, int first, int end)
		{
			int n = 0;
			foreach(Record record in langTable.Records)
			{
				if(record.KeyField[0] >= first && record.KeyField[0] < end) n += 1;
			}
			return n;
		}
	}
}
