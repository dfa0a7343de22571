namespace TournamentMaster05
{
	/// <summary>
	/// Manage the rtsg structure
	/// </summary>
	public class Rtsg
	{
		/// <summary>
		/// RTSG is the 32bit representation of a squad in a tournament
		/// </summary>
		private int m_RtsgId; 

		/// <summary>
		/// Identifies the tournament
		/// </summary>
		private int m_TournamentId; 

		/// <summary>
		/// Identifies the turn in the tournament
		/// </summary>
		private int m_TurnId; 

		/// <summary>
		/// Identifies the group in the turn
		/// </summary>
		private int m_GroupId; 

		/// <summary>
		/// Identifies the squad in the group
		/// </summary>
		private int m_SquadId; 

		/// <summary>
		/// build the rtsg object
		/// </summary>
		/// <param name="v">value that contains the rtsg</param>
		public Rtsg (int v)
		{
			RtsgId = v;
		}
		
		/// <summary>
		/// query and setup of the RTSG
		/// </summary>
		public int RtsgId 
		{
			get
			{
				return m_RtsgId; 
			}
			set 
			{
				m_RtsgId = value; 
				// Layout is 12 bits tournament, 4 turn, 8 group, 8 squad; e.g. 0x00510203 gives
				// tournament 5, turn 1, group 2, squad 3.
				m_TournamentId = (m_RtsgId >> 20) & 0xFFF; 
				m_TurnId = (m_RtsgId >> 16) & 0x0F; 
				m_GroupId = (m_RtsgId >> 8) & 0xFF; 
				m_SquadId = (m_RtsgId >> 0) & 0xFF; 
			} 
		}

		/// <summary>
		/// query and setup of the Tournament Id
		/// </summary>
		public int TournamentId
		{
			get
			{
				return m_TournamentId; 
			}
			set 
			{
				m_TournamentId = value; 
				// Each field setter rebuilds the packed value so RtsgId and the fields stay in
				// step.
				m_RtsgId = ComputeRtsg();
			} 
		}

		/// <summary>
		/// query and setup of the Turn Id
		/// </summary>
		public int TurnId
		{
			get
			{
				return m_TurnId; 
			}
			set 
			{
				m_TurnId = value; 
				m_RtsgId = ComputeRtsg();
			} 
		}

		/// <summary>
		/// query and setup of the Group Id
		/// </summary>
		public int GroupId
		{
			get
			{
				return m_GroupId; 
			}
			set 
			{
				m_GroupId = value; 
				m_RtsgId = ComputeRtsg();
			} 
		}

		/// <summary>
		/// query and setup of the Squad Id
		/// </summary>
		public int SquadId
		{
			get
			{
				return m_SquadId; 
			}
			set 
			{
				m_SquadId = value; 
				m_RtsgId = ComputeRtsg();
			} 
		}

		/// <summary>
		/// Compare two Rtsgs
		/// </summary>
		/// <param name="rtsg">Rtsg to compare</param>
		/// <returns>True if Rtsg are the same, false otherwise</returns>
		public bool IsEqual(Rtsg rtsg)
		{
			// Equality uses only the packed value, so two objects with the same fields compare
			// equal.
			return (rtsg.RtsgId == m_RtsgId);
		}

		/// <summary>
		/// Compute the rtsg from the various elements
		/// </summary>
		/// <returns>The rtsg</returns>
		private int ComputeRtsg()
		{
			// Fields are not masked, so a value wider than its slot spills into the next one; e.g.
			// SquadId 256 adds 1 to the group.
			return ((m_TournamentId<<20) + (m_TurnId<<16) + (m_GroupId<<8) + (m_SquadId<<0));
		}
	}
}
