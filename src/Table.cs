namespace TournamentMaster05
{
	/// <summary>
	/// A table of a database file: its descriptor and its records.
	/// </summary>
	public class Table
	{
		public TableDescriptor TableDescriptor;
		public Record[] Records = new Record[0];

		public Table(TableDescriptor descriptor)
		{
			TableDescriptor = descriptor;
		}

		/// <summary>
		/// Keeps the first n records; slots past the old end get empty records of this table's
		/// descriptor.
		/// </summary>
		public void ResizeRecords(int n)
		{
			Record[] records = new Record[n];
			System.Array.Copy(Records, records, System.Math.Min(n, Records.Length));
			for(int i = Records.Length; i < n; i++) records[i] = new Record(TableDescriptor);
			Records = records;
		}
	}
}
