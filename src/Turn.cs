/*
 * Holds one turn's groups, schedule fields and stage. Randomize exchanges teams and move-from
 * links among the squads of all groups in the turn. ToString labels the turn and stores its kind
 * in m_TurnType, which Group.ToString reads.
 */
namespace TournamentMaster05 
{	
	public class Turn
	{
		public Group[] m_Groups = new Group[256];

		public int m_TurnId;
		public int m_NGroups;
		public Tournament m_Tournament;
		public int m_Stage;
		public int m_NGames;

		public bool m_StartNextYear;
		public int m_StartMonth;
		public int m_StartWeek;

		public bool m_EndNextYear;
		public int m_EndMonth;
		public int m_EndWeek;

		public int m_Monday;
		public int m_Tuesday;
		public int m_Wednesday;
		public int m_Thursday;
		public int m_Friday;
		public int m_Saturday;
		public int m_Sunday;

		public string m_String;
		public int m_TurnType;

		public void Randomize()
		{
			int count = 0;
			// Room for 512 squads in total across all groups of the turn.
			Squad[] squadList = new Squad[512];
			for(int j = 0; j < m_NGroups; j++)
			{
				Group group = m_Groups[j];
				for(int k = 0; k < group.m_NSquads; k++)
				{
					squadList[count] = group.m_Squads[k];
					count += 1;
				}
			}

			System.Random random = new System.Random();
			// Each step copies the content of squad d2 into d1 and the saved content of d1 into
			// d2. A squad whose move-from link points elsewhere passes on only that link. A squad
			// pointing at itself passes on its qualify link, team id and name, and the receiving
			// squad's move-from is reset to its own id. When d1 equals d2, the squad is unchanged.
			for(int i = 0; i < count; i++)
			{
				int d1 = random.Next(count);
				int d2 = random.Next(count);

				int d1_id;
				int d1_from;
				int d1_qualify;
				int d1_team;
				string d1_name;

				d1_id = squadList[d1].m_Rtsg.RtsgId;
				d1_from = squadList[d1].MoveFromRtsg.RtsgId;
				d1_qualify = squadList[d1].QualifyFromRtsg.RtsgId;
				d1_team = squadList[d1].m_TeamId;
				d1_name = squadList[d1].m_MediumName;

				if(squadList[d2].MoveFromRtsg.RtsgId != squadList[d2].m_Rtsg.RtsgId)
				{
					squadList[d1].MoveFromRtsg.RtsgId = squadList[d2].MoveFromRtsg.RtsgId;
				}
				else
				{
					squadList[d1].MoveFromRtsg.RtsgId = squadList[d1].m_Rtsg.RtsgId;

					squadList[d1].QualifyFromRtsg.RtsgId = squadList[d2].QualifyFromRtsg.RtsgId;
					squadList[d1].m_TeamId = squadList[d2].m_TeamId;
					squadList[d1].m_MediumName = squadList[d2].m_MediumName;
				}

				if(d1_id != d1_from)
				{
					squadList[d2].MoveFromRtsg.RtsgId = d1_from;
				}
				else
				{
					squadList[d2].MoveFromRtsg.RtsgId = squadList[d2].m_Rtsg.RtsgId;
					squadList[d2].QualifyFromRtsg.RtsgId = d1_qualify;
					squadList[d2].m_TeamId = d1_team;
					squadList[d2].m_MediumName = d1_name;
				}
			}

			// squadList holds the same objects in their original order, so this loop leaves each
			// group's array as it was; the shuffle lies entirely in the fields changed above.
			int squadIndex = 0;
			for(int j = 0; j < m_NGroups; j++)
			{
				Group group = m_Groups[j];
				for(int k = 0; k < group.m_NSquads; k++)
				{
					group.m_Squads[k] = squadList[squadIndex];
					squadIndex += 1;
				}
			}
		}



		/// <summary>
		/// Sets m_TurnType as a side effect. Leagues get type 0. A group with more than 2 squads
		/// gives type 2. A group count other than 2 to the power of the turn id gives type 3.
		/// Otherwise the turn gets type 1 and a name from m_Stage.
		/// </summary>
		public override string ToString()
		{
			if(m_NGroups == 0) return "Error: No Group Specified ";
			if(m_Tournament.m_IsLeague)
			{
				m_TurnType = 0;
				return (m_NGroups == 1) ? "League " : "Leagues ";
			}

			int n = 0;
			for(int j = 0; j < m_NGroups; j++)
			{
				if(m_Groups[j].m_NSquads > n) n = m_Groups[j].m_NSquads;
			}
			// Counts turns from the end: 3 turns and turn id 1 give 2.
			int m = m_Tournament.m_NTurns - m_TurnId;
			if(n > 2)
			{
				m_TurnType = 2;
				return "Group Stage " + m.ToString() + " " ;
			}
			// Turn id 2 with 4 groups matches 1 << 2 and is named by stage; with 3 groups it is a
			// qualifying round.
			if(m_NGroups != 1 << m_TurnId)
			{
				m_TurnType = 3;
				return "Qualifying Round  " + m.ToString() + " ";
			}
			m_TurnType = 1;
			switch(m_Stage)
			{
				case 0: return "Final ";
				case 1: return "3rd-4th Final " ;
				case 2: return "Semi-Finals ";
				case 3: return "Quarter-Finals ";
				case 4: return "Eigth-Finals ";
				case 5: return "32 Teams Round ";
				case 6: return "64 Teams Round ";
			}
			return "Qualification Round ";
		}
	}
}
