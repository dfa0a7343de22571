namespace TournamentMaster05
{
	/// <summary>
	/// One record of a table: its key, integer and string fields, as many as its descriptor says.
	/// </summary>
	public class Record
	{
		public int[] KeyField;
		public int[] IntField;
		public string[] StringField;

		public Record(TableDescriptor descriptor)
		{
			KeyField = new int[descriptor.m_NKeyFields];
			IntField = new int[descriptor.m_NIntFields];
			StringField = new string[descriptor.m_NStringFields];
		}
	}
}
