namespace TournamentMaster05
{
	/// <summary>
	/// Manage a region. A region is associated to the various region names displayed in the game, and contains from 0 to 16 tournaments.
	/// </summary>
	public class Region
	{
		public int m_RegionId;
		public int m_NTournaments;	// 0-16
		public Tournament[] m_Tournaments = new Tournament[16];

		public override string ToString()
		{
			return "Region " + (m_RegionId + 1);
		}

		/// <summary>
		/// Add a tournament in a region
		/// </summary>
		/// <param name="newTournament">Tournament to add</param>
		/// <returns>Return false if it does not fit in the region, true otherwise</returns>
		public bool AddTournament(Tournament newTournament)
		{
			// Tournaments stay sorted by m_TournamentId, ascending; the array holds at most 16.
			if (m_NTournaments == 16) return false;	// already full
			// find the correct spot
			int i;
			// Stops at the first id not smaller, so a duplicate id goes before the existing one.
			for (i = 0; i < m_NTournaments; i++)
				if (m_Tournaments[i].m_TournamentId >= newTournament.m_TournamentId)
					break;
			// then move all the tournament below
			for (int j = m_NTournaments; j > i; j--)
				m_Tournaments[j] = m_Tournaments[j-1];
			m_Tournaments[i] = newTournament;
			m_NTournaments++;
			return true;
		}
	}
}
