/*
 * Keeps a league's asset id, name and up to 256 teams in a fixed array with a separate count;
 * AddTeam ignores a full list, and removal shifts the later teams down one slot.
 */
namespace TournamentMaster05 
{	
	public class League
	{

		private int m_NTeams;
		private Team[] m_Teams = new Team[256];
		private string m_Name;
		public int m_Asset;
	
		public int NTeams
		{
			get { return m_NTeams; }
			set { m_NTeams = value; }
		}

		public Team[] Teams
		{
			get { return m_Teams; }
			set { m_Teams = value; }
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public int Asset
		{
			get { return m_Asset; }
			set { m_Asset = value; }
		}

		public void AddTeam(Team team)
		{
			if(m_NTeams >= 256) return;
			Teams[NTeams] = team;
			NTeams += 1;
		}

		public void RemoveTeam(int index)
		{
			if(index < 0 || index >= m_NTeams) return;
			m_NTeams -= 1;
			// Example: with 4 teams, removing index 1 copies slots 2 and 3 into slots 1 and 2, and
			// the count drops to 3.
			for(int i = index; i < m_NTeams; i++) m_Teams[i] = m_Teams[i + 1];
		}

		public void ReplaceTeam(int index, Team team)
		{
			if(index < 0 || index >= m_NTeams) return;
			m_Teams[index] = team;
		}

		public void RemoveAllTeams()
		{
			// Only the count is reset; later AddTeam calls write over the old slots.
			m_NTeams = 0;
		}
	}
}
