/*
 * Holds the squads of one group within a turn and builds the group's display label from the owning
 * turn's group count and turn type.
 */
namespace TournamentMaster05 
{	
	public class Group
	{
		public Squad[] m_Squads = new Squad[32];
		public Rtsg m_Rtsg;
		public int m_GroupId;
		public int m_NSquads;
		public Turn m_Turn;

		private string m_String;

		public override string ToString()
		{
			// m_TurnType is assigned only by Turn.ToString, so the turn's label must be built
			// first; until then its default of 0 gives the "n/N" form.
			if(m_Turn.m_NGroups == 1) return " ";
			switch(m_Turn.m_TurnType)
			{
				case 0:
				case 1:
					m_String = (m_GroupId + 1).ToString() + "/" + m_Turn.m_NGroups.ToString() + " ";
					break;
				case 2:
					m_String = "Group " + (m_GroupId + 1).ToString() + " ";
					break;
				case 3:
					m_String = "Q" + (m_GroupId + 1).ToString() + "/" + m_Turn.m_NGroups.ToString() + " ";
					break;
			}
			return m_String;
		}

	}
}
