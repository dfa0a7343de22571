/*
 * Represents one squad slot in a group: its own rtsg plus move-to, move-from and qualify-from
 * links, each starting as a separate copy of its own id. The property setters couple move-from and
 * qualify-from when move-from points at the squad itself.
 */
namespace TournamentMaster05 
{	
	public class Squad
	{
		public Rtsg m_Rtsg;
		public int m_SquadId;
		public Group m_Group;
		public int m_TeamId;
		private Rtsg m_MoveToRtsg;
		private Rtsg m_MoveFromRtsg;
		private Rtsg m_QualifyFromRtsg;
		public string m_MediumName;

		public string m_String;

		public Rtsg MoveToRtsg
		{
			get { return m_MoveToRtsg; }
			set { m_MoveToRtsg = value; }
		}

		public Rtsg MoveFromRtsg
		{
			get { return m_MoveFromRtsg; }
			set 
			{ 
				m_MoveFromRtsg = value;
				// Setting move-from to the squad's own id also fills a qualify link of -1 with
				// that id, changing the existing qualify object in place.
				if(m_MoveFromRtsg.RtsgId == m_Rtsg.RtsgId && m_QualifyFromRtsg.RtsgId == -1)
				{
					m_QualifyFromRtsg.RtsgId = m_Rtsg.RtsgId;
				}
			}
		}

		public Rtsg QualifyFromRtsg
		{
			get { return m_QualifyFromRtsg; }
			set 
			{
				// A qualify link of -1 is refused while move-from points at the squad itself.
				if(value.RtsgId == -1 && m_MoveFromRtsg.RtsgId == m_Rtsg.RtsgId) return;		
				m_QualifyFromRtsg = value; 
			}
		}

		public override string ToString()
		{
			// Squad id 0 is the winner; in a two-squad group the other squad gets the second
			// label; otherwise the position is the id plus 1, so id 2 gives "3. classified".
			if(m_SquadId == 0) 
				m_String = "Winner ";
			else if(m_Group.m_NSquads == 2) 
				m_String = "Looser ";
			else
				m_String = (m_SquadId + 1).ToString() + ". classified ";
			return m_String;
		}

		public Squad(Rtsg rtsg)
		{
			m_Rtsg = rtsg;
			m_MoveFromRtsg = new Rtsg(rtsg.RtsgId);
			m_MoveToRtsg = new Rtsg(rtsg.RtsgId);
			m_QualifyFromRtsg = new Rtsg(rtsg.RtsgId);
		}
	}
}
