/*
 * Holds up to 16 turns of one tournament, together with the settings and names taken from its
 * first rtsg record.
 */
namespace TournamentMaster05 
{	
	public class Tournament
	{
		public Turn[] m_Turns = new Turn[16];
		public int m_TournamentId; // 0..255 id within season
		public int m_NTurns;
		public int m_AssetId;
		public int m_CountryId;
		public bool m_IsLeague;
		public bool m_QualifyFromThisYear;
		public bool m_IsPlayoff;
		public bool m_AppearsInTournament;
		public bool m_AppearsInCareer;
		public string m_ShortName;
		public string m_LongName;
		public string m_AreaName;
		public string m_CountryName;

		public override string ToString()
		{
			// Without a short name the label falls back to the in-season id, for example "Hidden
			// League 7".
			if(m_ShortName != null) return m_ShortName;
			return "Hidden League " + m_TournamentId.ToString();
		}
	}
}
