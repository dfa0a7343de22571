using System.IO;

namespace TournamentMaster05
{
	/// <summary>
	/// A database file: the count of tables, then for each table its descriptor (key, integer and
	/// string field counts), its record count and its records, little-endian as BinaryWriter writes.
	/// </summary>
	public class DbFile05
	{
		public Table[] Table;

		/// <summary>
		/// Loads the file at path.
		/// </summary>
		public DbFile05(string path)
		{
			using(BinaryReader reader = new BinaryReader(File.OpenRead(path)))
			{
				Table = new Table[reader.ReadInt32()];
				for(int i = 0; i < Table.Length; i++)
				{
					Table[i] = new Table(new TableDescriptor(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32()));
					Table[i].ResizeRecords(reader.ReadInt32());
					foreach(Record record in Table[i].Records)
					{
						for(int k = 0; k < record.KeyField.Length; k++) record.KeyField[k] = reader.ReadInt32();
						for(int k = 0; k < record.IntField.Length; k++) record.IntField[k] = reader.ReadInt32();
						for(int k = 0; k < record.StringField.Length; k++) record.StringField[k] = reader.ReadString();
					}
				}
			}
		}

		/// <summary>
		/// Writes every table to path in the layout the constructor reads.
		/// </summary>
		public void Save(string path)
		{
			using(BinaryWriter writer = new BinaryWriter(File.Create(path)))
			{
				writer.Write(Table.Length);
				foreach(Table table in Table)
				{
					writer.Write(table.TableDescriptor.m_NKeyFields);
					writer.Write(table.TableDescriptor.m_NIntFields);
					writer.Write(table.TableDescriptor.m_NStringFields);
					writer.Write(table.Records.Length);
					foreach(Record record in table.Records)
					{
						foreach(int v in record.KeyField) writer.Write(v);
						foreach(int v in record.IntField) writer.Write(v);
						foreach(string s in record.StringField) writer.Write(s);
					}
				}
			}
		}
	}
}
