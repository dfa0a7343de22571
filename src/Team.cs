/*
 * Holds a team's id and its medium-length display name, both stored exactly as given.
 */
namespace TournamentMaster05 
{	
	public class Team
	{
		private int m_TeamId;
		private string m_MediumName;

		public int TeamId
		{
			get { return m_TeamId; }
			set { m_TeamId = value; }
		}

		public string MediumName
		{
			get { return m_MediumName; }
			set { m_MediumName = value; }
		}
	}
}
