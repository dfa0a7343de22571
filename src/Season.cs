/*
 * Reads the tournament hierarchy from the rtsg and squad tables into Tournament, Turn, Group and
 * Squad objects, then adds region links and a list of team ids and names. The Produce methods
 * write that hierarchy back into tables. Each one counts records first, resizes the table, and
 * then fills it in tournament, turn, group and squad order. ProduceLanguageTable rebuilds the
 * tournament block of the language table from the loaded names. The search methods walk the same
 * nested arrays.
 */
namespace TournamentMaster05 
{	
	public class Season
	{
		/// <summary>
		/// Fixed capacity of 256; m_NTournaments counts the filled slots, which ReadFromTables
		/// appends in rtsg table order.
		/// </summary>
		public Tournament[] m_Tournaments = new Tournament[256];
		public int m_NTournaments;
		public int m_NRegions;
		/// <summary>
		/// Indexed directly by region id, so ids must be below 16; m_NRegions counts created
		/// regions, and ProduceRegionTable reads slots 0 to m_NRegions-1, so it relies on ids being
		/// consecutive from zero.
		/// </summary>
		public Region[] m_Regions = new Region[16];

		/// <summary>
		/// Parallel to m_TeamIds: entry i holds the language-table name of the team whose id is in
		/// m_TeamIds[i].
		/// </summary>
		public string[] m_TeamNames;
		public int[] m_TeamIds;
		private int m_NTeams = 0;

		/// <summary>
		/// Linear search by exact name: the first match wins if two teams share a name, and 0 is
		/// returned when none matches or before ReadFromTables has filled the arrays.
		/// </summary>
		public int GetTeamId(string teamName)
		{
			for(int i = 0; i < m_NTeams; i++) 
			{
				if(m_TeamNames[i] == teamName) return m_TeamIds[i];
			}
			return 0;
		}

		/// <summary>
		/// Relies on the rtsg table being ordered so that records of one tournament, and of one
		/// turn within it, are adjacent: each change of id starts a new object, so a tournament
		/// whose records are split would appear twice in m_Tournaments.
		/// </summary>
		public void ReadFromTables(DbFile05 fifaDbFile, DbFile05 langDbFile)
		{			
			// The rtsg and squad tables are walked with one shared cursor each, so their record
			// order is what links squads to groups.
			Table squadTable = fifaDbFile.Table[17];
			Table rtsgTable = fifaDbFile.Table[18];
			Table regionTable = fifaDbFile.Table[22];
			Table langTable = langDbFile.Table[0];
			Table itnTable = fifaDbFile.Table[2];
			Table trmTable = fifaDbFile.Table[20];

			// -1 means no previous id, so the first record always opens a new tournament and turn;
			// real ids must therefore never be -1.
			int lastTurnId = -1;
			int lastTournamentId = -1;

			Tournament tournament = null;
			Turn turn = null;
			Group group = null;
			Squad squad = null;

			for(int i = 0; i < trmTable.Records.Length; i++)
			{
				Record record = trmTable.Records[i];
				// Field 3 of every record in the table at index 20 is zeroed before anything else
				// is read; this method does nothing else with that table.
				record.IntField[3] = 0;
			}

			// squadOffset is never reset between rtsg records, so the squad table is walked once
			// in total and each squad record is matched to whichever group is being built when the
			// cursor reaches it.
			int rtsgOffset = 0;
			int squadOffset = 0;

			for(rtsgOffset = 0; rtsgOffset < rtsgTable.Records.Length; rtsgOffset++)
			{
				// get new Rtsg record
				Record rtsgRecord = rtsgTable.Records[rtsgOffset];
				Rtsg rtsg = new Rtsg(rtsgRecord.KeyField[0]);
				
				// process the tournament hierarchy
				int tournamentId = rtsg.TournamentId;
				int turnId = rtsg.TurnId;
				int groupId = rtsg.GroupId;

				// if tournament id has changed, we have a new tournament
				if(tournamentId != lastTournamentId)
				{
					tournament = new Tournament();
					
					m_Tournaments[m_NTournaments] = tournament;
					m_NTournaments += 1;

					lastTournamentId = tournamentId;

					// Resetting lastTurnId forces a new turn for the first record of each
					// tournament, even when its turn id equals the previous tournament's last turn
					// id.
					lastTurnId = -1;

					tournament.m_TournamentId = rtsg.TournamentId;
					// Tournament-level fields come only from the tournament's first rtsg record;
					// ProduceRtsgTable later repeats them on every group record of that
					// tournament.
					tournament.m_AssetId = rtsgRecord.IntField[0];
					tournament.m_CountryId = rtsgRecord.IntField[1];
					tournament.m_IsLeague = rtsgRecord.IntField[2] != 0;
					tournament.m_QualifyFromThisYear = rtsgRecord.IntField[17] != 0;
					tournament.m_IsPlayoff = rtsgRecord.IntField[18] != 0;
					tournament.m_AppearsInTournament = rtsgRecord.IntField[19] != 0;
					tournament.m_AppearsInCareer = rtsgRecord.IntField[20] != 0;

					// Language string suffixes 2 to 5 of the asset give the four names;
					// ProduceLanguageTable writes them back under the same suffixes.
					tournament.m_ShortName = Util.SearchTournamentString(langTable, tournament.m_AssetId, 2);
					tournament.m_LongName = Util.SearchTournamentString(langTable, tournament.m_AssetId, 3);
					tournament.m_AreaName = Util.SearchTournamentString(langTable, tournament.m_AssetId, 4);
					tournament.m_CountryName = Util.SearchTournamentString(langTable, tournament.m_AssetId, 5);
				}

				// if turn id has changed, we have a new turn
				if(turnId != lastTurnId)
				{
					turn = new Turn();					
					lastTurnId = turnId;
					turn.m_Tournament = tournament;
					tournament.m_Turns[tournament.m_NTurns] = turn;
					tournament.m_NTurns += 1;

					turn.m_TurnId = lastTurnId;
					
					// Turn fields likewise come only from the first rtsg record of the turn.
					turn.m_Stage = rtsgRecord.IntField[16];
					turn.m_NGames = rtsgRecord.IntField[21];
					
					turn.m_StartNextYear = rtsgRecord.IntField[3] != 0;
					turn.m_StartMonth = rtsgRecord.IntField[4];
					turn.m_StartWeek = rtsgRecord.IntField[5];
					turn.m_EndNextYear = rtsgRecord.IntField[6] != 0;
					turn.m_EndMonth = rtsgRecord.IntField[7];
					turn.m_EndWeek = rtsgRecord.IntField[8];

					turn.m_Monday = rtsgRecord.IntField[9];
					turn.m_Tuesday = rtsgRecord.IntField[10];
					turn.m_Wednesday = rtsgRecord.IntField[11];
					turn.m_Thursday = rtsgRecord.IntField[12];
					turn.m_Friday = rtsgRecord.IntField[13];
					turn.m_Saturday = rtsgRecord.IntField[14];
					turn.m_Sunday = rtsgRecord.IntField[15];
				}

				// always add a new group because this is a group change version of the table
				group = new Group();				
				group.m_Turn = turn;
				// Every rtsg record becomes exactly one group; a turn holds at most 256 groups.
				turn.m_Groups[turn.m_NGroups] = group;
				turn.m_NGroups += 1;

				group.m_Rtsg = rtsg;
				group.m_GroupId = groupId;
								
				// ok, tournament, turn and group have been done, now the squads..

				for(; squadOffset < squadTable.Records.Length; squadOffset++)
				{
					// get new squad record
					Record squadRecord = squadTable.Records[squadOffset];
					Rtsg sRtsg = new Rtsg(squadRecord.KeyField[0]);

					int sTournamentId = sRtsg.TournamentId;
					int sTurnId = sRtsg.TurnId;
					int sGroupId = sRtsg.GroupId;
					int squadId = sRtsg.SquadId;

					// check if this record has something to do with the current group or not
					if((sTournamentId != tournamentId) || (sTurnId != turnId) || (sGroupId != groupId))
					{
						break;
					}
					// A group keeps at most 32 squads; extra matching records are skipped, but the
					// cursor still moves past them.
					if(group.m_NSquads >= 32) continue;

					squad = new Squad(sRtsg);
					squad.m_Group = group;
					group.m_Squads[group.m_NSquads] = squad;
					group.m_NSquads += 1;

					squad.m_SquadId = squadId;

					squad.m_TeamId = squadRecord.IntField[0];

					// These lines set RtsgId on the objects returned by the getters, so the
					// coupling rules in the MoveFromRtsg and QualifyFromRtsg setters do not run
					// here.
					squad.MoveFromRtsg.RtsgId = squadRecord.IntField[1];
					squad.MoveToRtsg.RtsgId = squadRecord.IntField[2];
					squad.QualifyFromRtsg.RtsgId = squadRecord.IntField[3];

					
					// for all units that do not have type -1, create link to language table entry!

					if(squad.m_TeamId != -1)
					{
						// Squads with team id -1 keep a null name.
						squad.m_MediumName = Util.SearchTeamString(langTable, squad.m_TeamId, 2);
					}

				} // for all squads
			} // for rtsgOffset

			// Each region record links a region id to an rtsg id. The link counts only if that
			// rtsg matches a stored squad, and the region then gains that squad's tournament. For
			// example, two records for region 3 pointing into tournaments A and B create region 3
			// once and give it A and B. rtsgOffset is reused here as a plain index.
			for(rtsgOffset = 0; rtsgOffset < regionTable.Records.Length; rtsgOffset++)
			{
				Record regionRecord = regionTable.Records[rtsgOffset];
				int regionId = regionRecord.KeyField[0];
				Rtsg rtsg = new Rtsg(regionRecord.KeyField[2]);
				Squad regionSquad = SearchSquad(rtsg);
				if(regionSquad != null)
				{
					// A Region is created the first time its id appears, so m_NRegions counts
					// distinct ids.
					if(m_Regions[regionId] == null)
					{
						m_Regions[regionId] = new Region();
						m_NRegions += 1;
					}
					Region region = m_Regions[regionId];
					int tournamentIndex = region.m_NTournaments;
					// There is no duplicate check, so two records pointing into the same
					// tournament add it twice.
					region.m_Tournaments[tournamentIndex] = regionSquad.m_Group.m_Turn.m_Tournament;
					region.m_NTournaments = tournamentIndex + 1;
					region.m_RegionId = regionId;
				}
			}

			// Two passes over the team-name table: the first counts ids to size the arrays, and
			// the second fills them. An id counts as new only when it differs from the previous
			// record's id, so the table must be grouped by team id; keys 5, 5, 7, 5 give three
			// entries, with 5 listed twice.
			int teamId = -1;
			m_NTeams = 0;
			for(int i = 0; i < itnTable.Records.Length; i++)
			{
				Record record = itnTable.Records[i];
				int tId = record.KeyField[0];
				if(tId != teamId)
				{
					teamId = tId;
					m_NTeams += 1;
				}
			}

			m_TeamNames = new string[m_NTeams];
			m_TeamIds = new int[m_NTeams];

			teamId = -1;
			m_NTeams = 0;
			for(int i = 0; i < itnTable.Records.Length; i++)
			{
				Record record = itnTable.Records[i];
				int tId = record.KeyField[0];
				if(tId != teamId)
				{
					teamId = tId;
					m_TeamIds[m_NTeams] = tId;
					m_TeamNames[m_NTeams] = Util.SearchTeamString(langTable, tId, 2);
					m_NTeams += 1;
				}
			}
		}
					

		/// <summary>
		/// Narrows the search by tournament, turn and group id, then compares the full rtsg with
		/// IsEqual; it returns the first match, or null for rtsg id -1 or when nothing matches.
		/// </summary>
		public Squad SearchSquad(Rtsg rtsg)
		{
			if(rtsg.RtsgId == -1) return null;
			// Search for the squad using a rtsg

			for(int tournamentIndex = 0; tournamentIndex < m_NTournaments; tournamentIndex++)
			{
				Tournament tournament = m_Tournaments[tournamentIndex];
				if(tournament.m_TournamentId != rtsg.TournamentId) continue;
				for(int turnIndex = 0; turnIndex < tournament.m_NTurns; turnIndex++)
				{
					Turn turn = tournament.m_Turns[turnIndex];
					if(turn.m_TurnId != rtsg.TurnId) continue;
					for(int groupIndex = 0; groupIndex < turn.m_NGroups; groupIndex++)
					{
						Group group = turn.m_Groups[groupIndex];
						if(group.m_GroupId != rtsg.GroupId) continue;
						for(int squadIndex = 0; squadIndex < group.m_NSquads; squadIndex++)
						{
							Squad squad = group.m_Squads[squadIndex];
							if(rtsg.IsEqual(squad.m_Rtsg)) return squad;
							
						}
					}
				}					
			}
			return null;
		}

		/// <summary>
		/// Finds, across all groups, a squad whose move-from or qualify-from link equals the given
		/// rtsg, skipping the squad that is that rtsg. Move-from is tested before qualify-from, and
		/// the first hit in hierarchy order wins.
		/// </summary>
		public Squad SearchUsedSquad(Rtsg rtsg)
		{
			if(rtsg.RtsgId == -1) return null;

			for(int tournamentIndex = 0; tournamentIndex < m_NTournaments; tournamentIndex++)
			{
				Tournament tournament = m_Tournaments[tournamentIndex];
				for(int turnIndex = 0; turnIndex < tournament.m_NTurns; turnIndex++)
				{
					Turn turn = tournament.m_Turns[turnIndex];
					for(int groupIndex = 0; groupIndex < turn.m_NGroups; groupIndex++)
					{
						Group group = turn.m_Groups[groupIndex];
						for(int squadIndex = 0; squadIndex < group.m_NSquads; squadIndex++)
						{
							Squad squad = group.m_Squads[squadIndex];
							if(rtsg.IsEqual(squad.m_Rtsg)) continue;
							if(rtsg.IsEqual(squad.MoveFromRtsg)) return squad;
							if(rtsg.IsEqual(squad.QualifyFromRtsg)) return squad;
						}
					}
				}					
			}
			return null;
		}

		/// <summary>
		/// Writes one record per group. For example, turns with 1, 4 and 2 groups give 7 records.
		/// Field positions mirror those ReadFromTables reads, and booleans are written as 1 or 0.
		/// </summary>
		public void ProduceRtsgTable(Table rtsgTable)
		{
			int nRecords = 0;
			for(int tournamentIndex = 0; tournamentIndex < m_NTournaments; tournamentIndex++)
			{
				Tournament tournament = m_Tournaments[tournamentIndex];
				for(int turnIndex = 0; turnIndex < tournament.m_NTurns; turnIndex++)
				{
					Turn turn = tournament.m_Turns[turnIndex];
					nRecords += turn.m_NGroups;
				}
			}

			rtsgTable.ResizeRecords(nRecords);

			int recordOffset = 0;

			for(int tournamentIndex = 0; tournamentIndex < m_NTournaments; tournamentIndex++)
			{
				Tournament tournament = m_Tournaments[tournamentIndex];
				for(int turnIndex = 0; turnIndex < tournament.m_NTurns; turnIndex++)
				{
					Turn turn = tournament.m_Turns[turnIndex];
					for(int groupIndex = 0; groupIndex < turn.m_NGroups; groupIndex++)
					{
						Group group = turn.m_Groups[groupIndex];
						Record record = rtsgTable.Records[recordOffset];
						recordOffset += 1;
						// The key is the group's own rtsg id, which ReadFromTables splits back
						// into tournament, turn and group ids.
						record.KeyField[0] = group.m_Rtsg.RtsgId;
						record.IntField[0] = tournament.m_AssetId;
						record.IntField[1] = tournament.m_CountryId;
						record.IntField[2] = tournament.m_IsLeague ? 1 : 0;
						record.IntField[3] = turn.m_StartNextYear ? 1 : 0;
						record.IntField[4] = turn.m_StartMonth;
						record.IntField[5] = turn.m_StartWeek;
						record.IntField[6] = turn.m_EndNextYear ? 1 : 0;
						record.IntField[7] = turn.m_EndMonth;
						record.IntField[8] = turn.m_EndWeek;
						record.IntField[9] = turn.m_Monday;
						record.IntField[10] = turn.m_Tuesday;
						record.IntField[11] = turn.m_Wednesday;
						record.IntField[12] = turn.m_Thursday;
						record.IntField[13] = turn.m_Friday;
						record.IntField[14] = turn.m_Saturday;
						record.IntField[15] = turn.m_Sunday;
						record.IntField[16] = turn.m_Stage;
						record.IntField[17] = tournament.m_QualifyFromThisYear ? 1 : 0;
						record.IntField[18] = tournament.m_IsPlayoff ? 1 : 0;
						record.IntField[19] = tournament.m_AppearsInTournament ? 1 : 0;
						record.IntField[20] = tournament.m_AppearsInCareer ? 1 : 0;
						record.IntField[21] = turn.m_NGames;
					}
				}
			}
		}

		/// <summary>
		/// Writes one record per stored squad in hierarchy order. Fields 0 to 3 mirror the
		/// squad-table fields that ReadFromTables reads, and fields 4 to 11 are written as 0.
		/// </summary>
		public void ProduceTeamLookupTable(Table teamLookupTable)
		{
			int nRecords = 0;
			for(int tournamentIndex = 0; tournamentIndex < m_NTournaments; tournamentIndex++)
			{
				Tournament tournament = m_Tournaments[tournamentIndex];
				for(int turnIndex = 0; turnIndex < tournament.m_NTurns; turnIndex++)
				{
					Turn turn = tournament.m_Turns[turnIndex];
					for(int groupIndex = 0; groupIndex < turn.m_NGroups; groupIndex++)
					{
						Group group = turn.m_Groups[groupIndex];
						nRecords += group.m_NSquads;
					}
				}
			}

			teamLookupTable.ResizeRecords(nRecords);

			int recordOffset = 0;

			for(int tournamentIndex = 0; tournamentIndex < m_NTournaments; tournamentIndex++)
			{
				Tournament tournament = m_Tournaments[tournamentIndex];
				for(int turnIndex = 0; turnIndex < tournament.m_NTurns; turnIndex++)
				{
					Turn turn = tournament.m_Turns[turnIndex];
					for(int groupIndex = 0; groupIndex < turn.m_NGroups; groupIndex++)
					{
						Group group = turn.m_Groups[groupIndex];
						for(int squadIndex = 0; squadIndex < group.m_NSquads; squadIndex++)
						{
							Squad squad = group.m_Squads[squadIndex];
							Record record = teamLookupTable.Records[recordOffset];
							recordOffset += 1;
							
							record.KeyField[0] = squad.m_Rtsg.RtsgId;

							record.IntField[0] = squad.m_TeamId;
							record.IntField[1] = squad.MoveFromRtsg.RtsgId;
							record.IntField[2] = squad.MoveToRtsg.RtsgId;
							// A null qualify link is written as -1.
							if(squad.QualifyFromRtsg != null)
								record.IntField[3] = squad.QualifyFromRtsg.RtsgId;
							else
								record.IntField[3] = -1;

							record.IntField[4] = 0;
							record.IntField[5] = 0;
							record.IntField[6] = 0;
							record.IntField[7] = 0;
							record.IntField[8] = 0;
							record.IntField[9] = 0;
							record.IntField[10] = 0;
							record.IntField[11] = 0;
						}
					}
				}
			}
		}


		/// <summary>
		/// Writes one record per region and tournament pair, keyed by region id, the tournament's
		/// country id and an rtsg id.
		/// </summary>
		public void ProduceRegionTable(Table regionTable)
		{
			int nRecords = 0;
			for(int i = 0; i < m_NRegions; i++)
			{
				Region region = m_Regions[i];
				nRecords += region.m_NTournaments;
			}
			
			regionTable.ResizeRecords(nRecords);

			int recordOffset = 0;

			for(int i = 0; i < m_NRegions; i++)
			{
				Region region = m_Regions[i];
				for(int j = 0; j < region.m_NTournaments; j++)
				{
					Tournament tournament = region.m_Tournaments[j];
					Record record = regionTable.Records[recordOffset];
					recordOffset += 1;
					
					record.KeyField[0] = region.m_RegionId;
					record.KeyField[1] = tournament.m_CountryId;
					// Uses the rtsg id of the first group of the tournament's first turn, so every
					// listed tournament needs at least one turn and one group.
					record.KeyField[2] = tournament.m_Turns[0].m_Groups[0].m_Rtsg.RtsgId;
				}
			}
		}


		/// <summary>
		/// Treats the language table as four consecutive blocks sized by the Util counters:
		/// constant, tournament, stadium and team strings. The tournament block is rebuilt. Each
		/// tournament with a nonzero asset id gets four fresh records, and an old tournament record
		/// is kept only if its asset id is 0 or belongs to no loaded tournament. The other blocks
		/// are copied unchanged, and the result is sorted by key.
		/// </summary>
		public void ProduceLanguageTable(Table langTable)
		{
			int nConstantStrings = Util.CountGenericString(langTable);
			int nTournamentStrings = Util.CountTournamentString(langTable);
			int nStadiumStrings = Util.CountStadiumString(langTable);
			int nTeamStrings = Util.CountTeamString(langTable);

			int nStrings = 0;
			for(int i = 0; i < m_NTournaments; i++)
			{
				Tournament tournament = m_Tournaments[i];
				// Asset id 0 gets no generated strings; its existing records are kept instead.
				if(tournament.m_AssetId == 0) continue;
				nStrings += 4;
			}

			int tournamentStringsEnd = nConstantStrings + nTournamentStrings;
			int nKeptTournamentStrings = 0;
			// This counting pass must apply the same keep test as the copy loop below, or the
			// computed block offsets and the array size would disagree.
			for(int i = nConstantStrings; i < tournamentStringsEnd; i++)
			{
				int assetId = langTable.Records[i].KeyField[0];
				assetId -= Util.TournamentKeys;
				// Recovers the asset id from the key layout used below: for asset 42 and suffix 3
				// the key is TournamentKeys + 423, and 423 / 10 gives 42.
				assetId /= 10;
				if(assetId == 0) { nKeptTournamentStrings += 1; continue; }
				bool inList = false;
				for(int j = 0; j < m_NTournaments; j++)
				{
					Tournament tournament = m_Tournaments[j];
					if(tournament.m_AssetId == assetId) inList = true;
				}
				if(!inList) nKeptTournamentStrings += 1;
				continue;
			}

			int nNewRecords = nConstantStrings + nStrings + nKeptTournamentStrings + nStadiumStrings + nTeamStrings;

			Record[] newRecords = new Record[nNewRecords];

			// Constant strings stay at the front, and generated tournament records follow them.
			System.Array.Copy(langTable.Records, 0, newRecords, 0, nConstantStrings);
			int newRecordOffset = nConstantStrings;


			for(int i = 0; i < m_NTournaments; i++)
			{
				Tournament tournament = m_Tournaments[i];
				if(tournament.m_AssetId == 0) continue;
				for(int j = 2; j <= 5; j++)
				{
					Record record = new Record(langTable.TableDescriptor);					
					
					record.KeyField[0] = Util.TournamentKeys + tournament.m_AssetId * 10 + j;
					
					string s = null;
					switch(j)
					{
						case 2: s = tournament.m_ShortName; break;
						case 3: s = tournament.m_LongName; break;
						case 4: s = tournament.m_AreaName; break;
						case 5: s = tournament.m_CountryName; break;
					}
					// A missing name is written as "N/D", so every generated record carries a
					// string.
					if(s == null) s = "N/D";
					record.StringField[0] = s;
					newRecords[newRecordOffset] = record;
					newRecordOffset += 1;
				}
			}

			for(int i = nConstantStrings; i < tournamentStringsEnd; i++)
			{
				int assetId = langTable.Records[i].KeyField[0];
				assetId -= Util.TournamentKeys;
				assetId /= 10;
				bool inList = false;
				if(assetId != 0)
				{
					for(int j = 0; j < m_NTournaments; j++)
					{
						Tournament tournament = m_Tournaments[j];
						if(tournament.m_AssetId == assetId) inList = true;
					}
				}
				if(inList) continue;
				newRecords[newRecordOffset] = langTable.Records[i];
				newRecordOffset += 1;
			}

			// The stadium and team blocks are placed from offsets computed from the counts,
			// directly after the kept tournament records.
			System.Array.Copy(langTable.Records, tournamentStringsEnd,
				newRecords, nConstantStrings + nStrings + nKeptTournamentStrings,
				nStadiumStrings);

			System.Array.Copy(langTable.Records, tournamentStringsEnd + nStadiumStrings,
				newRecords, nConstantStrings + nStrings + nKeptTournamentStrings + nStadiumStrings,
				nTeamStrings);

			// The final order comes from the sort below, not from the block layout built above.
			langTable.ResizeRecords(nNewRecords);

			int[] KeyInts = new int[nNewRecords];

			for(int i = 0; i < nNewRecords; i++) KeyInts[i] = newRecords[i].KeyField[0];

			// Array.Sort with a key array reorders newRecords in step with KeyInts, ascending by
			// first key field; the sort is not stable, so records with equal keys may change
			// places.
			System.Array.Sort(KeyInts, newRecords);
			System.Array.Copy(newRecords, 0, langTable.Records, 0, nNewRecords);
		}

		public void ProduceManagerTable(Table managerTable)
		{
		}

		/// <summary>
		/// Linear search returning the first tournament with the given asset id, or null when none
		/// has it.
		/// </summary>
		public Tournament GetTournamentFromAsset(int asset)
		{
			for(int i = 0; i < m_NTournaments; i++) 
			{
				if(m_Tournaments[i].m_AssetId == asset) return m_Tournaments[i];
			}
			return null;
		}

	}
}
