/*
 * Loads team-to-league links from the table at index 4 into up to 128 League objects and writes
 * them back as one record per team. Records must be grouped by asset id, because each change of
 * asset starts a new league named from language string 2.
 */
namespace TournamentMaster05 
{	
	public class TeamLeagueLink
	{
		public League[] m_Leagues = new League[128];
		public int m_NLeagues;		

		public void ReadFromTables(DbFile05 fifaDbFile, DbFile05 langDbFile)
		{
			Table linkTable = fifaDbFile.Table[4];
			Table langTable = langDbFile.Table[0];

			int assetId = -1;
			League l = null;

			m_NLeagues = 0;

			for(int i = 0; i < linkTable.Records.Length; i++)
			{
				Record record = linkTable.Records[i];
				int aId = record.KeyField[0];
				int tId = record.KeyField[1];

				if(aId != assetId)
				{
					m_Leagues[m_NLeagues] = new League();
					l = m_Leagues[m_NLeagues];
					assetId = aId;
					m_NLeagues += 1;
					l.Asset = aId;
					l.Name = Util.SearchTournamentString(langTable, aId, 2);
				}

				Team team = new Team();
				team.TeamId = tId;
				team.MediumName = Util.SearchTeamString(langTable, tId, 2);
				// AddTeam drops any team beyond 256 per league, so such teams are also missing
				// from the written table.
				l.AddTeam(team);
			}
		}

		public void ProduceTeamLeagueLinkTable(Table linkTable)
		{
			int nRecords = 0;
			for(int i = 0; i < m_NLeagues; i++)
			{
				nRecords += m_Leagues[i].NTeams;
			}
			// The table is resized to the total team count, then filled league by league in load
			// order with asset id and team id as keys.
			linkTable.ResizeRecords(nRecords);

			int recordOffset = 0;
			for(int i = 0; i < m_NLeagues; i++)
			{
				League league = m_Leagues[i];
				for(int j = 0; j < league.NTeams; j++)
				{
					Record record = linkTable.Records[recordOffset];
					recordOffset += 1;
					record.KeyField[0] = league.m_Asset;
					record.KeyField[1] = league.Teams[j].TeamId;
				}
			}
		}

		public void Synchronize(Season season)
		{
		}
	}
}
