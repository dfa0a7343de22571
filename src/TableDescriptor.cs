namespace TournamentMaster05
{
	/// <summary>
	/// How many key, integer and string fields a record of a table has.
	/// </summary>
	public class TableDescriptor
	{
		public int m_NKeyFields;
		public int m_NIntFields;
		public int m_NStringFields;

		public TableDescriptor(int nKeyFields, int nIntFields, int nStringFields)
		{
			m_NKeyFields = nKeyFields;
			m_NIntFields = nIntFields;
			m_NStringFields = nStringFields;
		}
	}
}
