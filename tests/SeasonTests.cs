/*
 * Reads seasons from sample copies, one after trimming a table, and checks the team names, the
 * squad search by Rtsg key and a region's sorted, capped tournament list.
 */
using Xunit;

namespace TournamentMaster05.Tests
{
	public class SeasonTests
	{
		private static Season Read(DbFile05 main, DbFile05 lang)
		{
			Season season = new Season();
			season.ReadFromTables(main, lang);
			return season;
		}

		[Fact]
		public void TeamTableOfOneTeamGivesItsName()
		{
			string[] paths = Sample.Copy();
			DbFile05 main = new DbFile05(paths[0]);
			main.Table[2].ResizeRecords(1);
			Season season = Read(main, new DbFile05(paths[1]));
			Assert.Equal(new[] { "Northbridge" }, season.m_TeamNames);
		}

		[Fact]
		public void SearchUsedSquadFindsTheSquadThatQualifiesFromIt()
		{
			string[] paths = Sample.Copy();
			Season season = Read(new DbFile05(paths[0]), new DbFile05(paths[1]));
			// The group key Key(1, 0, 0, 0) is 1048576; the squad using it sits at Key(2, 2, 0, 0)
			// = 2097152 + 131072 = 2228224.
			Squad user = season.SearchUsedSquad(new Rtsg(Sample.Key(1, 0, 0, 0)));
			Assert.Equal(Sample.Key(2, 2, 0, 0), user.m_Rtsg.RtsgId);
			// Key(2, 0, 0, 0) is 2097152; no squad in the sample uses that group, so the search
			// gives null.
			Assert.Null(season.SearchUsedSquad(new Rtsg(Sample.Key(2, 0, 0, 0))));
		}

		[Fact]
		public void AddTournamentKeepsIdOrderUpToSixteen()
		{
			Region region = new Region();
			int[] ids = { 5, 2, 9 };
			foreach (int id in ids)
			{
				Tournament tournament = new Tournament();
				tournament.m_TournamentId = id;
				Assert.True(region.AddTournament(tournament));
			}
			Assert.Equal(new[] { 2, 5, 9 }, new[] { region.m_Tournaments[0].m_TournamentId, region.m_Tournaments[1].m_TournamentId, region.m_Tournaments[2].m_TournamentId });
			while (region.m_NTournaments < 16) region.AddTournament(new Tournament());
			Assert.False(region.AddTournament(new Tournament()));
			Assert.Equal(16, region.m_NTournaments);
		}
	}
}
