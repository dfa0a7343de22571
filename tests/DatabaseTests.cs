/*
 * Checks on sample copies that DbFile05 writes back exactly what it read, that ResizeRecords keeps
 * and extends records, and that Util finds and counts language strings by key block.
 */
using System.IO;
using Xunit;

namespace TournamentMaster05.Tests
{
	public class DatabaseTests
	{
		[Fact]
		public void SavedFileReadsBackWithItsTablesAndBytes()
		{
			string[] paths = Sample.Copy();
			DbFile05 main = new DbFile05(paths[0]);
			main.Save(paths[0] + ".copy");
			// Equal bytes show that Save writes exactly the layout the constructor reads.
			Assert.Equal(File.ReadAllBytes(paths[0]), File.ReadAllBytes(paths[0] + ".copy"));

			DbFile05 lang = new DbFile05(paths[1]);
			Record record = lang.Table[0].Records[0];
			record.KeyField[0] = 3;
			record.StringField[0] = "Changed";
			main.Table[17].Records[1].IntField[0] = 42;
			lang.Save(paths[1]);
			main.Save(paths[0]);

			Record read = new DbFile05(paths[1]).Table[0].Records[0];
			Assert.Equal(3, read.KeyField[0]);
			Assert.Equal("Changed", read.StringField[0]);
			Table squads = new DbFile05(paths[0]).Table[17];
			Assert.Equal(18, squads.Records.Length);
			Assert.Equal(42, squads.Records[1].IntField[0]);
			// Key(1, 0, 0, 1) is (1 << 20) + 1 = 1048577; the key survives while the int field
			// beside it changes.
			Assert.Equal(Sample.Key(1, 0, 0, 1), squads.Records[1].KeyField[0]);
		}

		[Fact]
		public void ResizeKeepsFirstRecordsAndAddsEmptyOnes()
		{
			// In the sample, the records of table 4 have two key fields and no int fields, as the
			// last two asserts show.
			Table links = new DbFile05(Sample.Copy()[0]).Table[4];
			Record first = links.Records[0];
			links.ResizeRecords(1);
			Assert.Same(first, Assert.Single(links.Records));
			links.ResizeRecords(3);
			Assert.Same(first, links.Records[0]);
			Assert.Equal(new int[2], links.Records[2].KeyField);
			Assert.Empty(links.Records[2].IntField);
		}

		[Fact]
		public void UtilFindsAndCountsStringsByKeyLayout()
		{
			Table langTable = new DbFile05(Sample.Copy()[1]).Table[0];
			// Tournament 100, kind 2 is key 10000000 + 100 * 10 + 2 = 10001002.
			Assert.Equal("Sample League", Util.SearchTournamentString(langTable, 100, 2));
			Assert.Equal("Otherland", Util.SearchTournamentString(langTable, 300, 5));
			Assert.Equal("Riverton", Util.SearchTeamString(langTable, 7, 2));
			Assert.Null(Util.SearchTeamString(langTable, 9, 2));
			// The four block counts, 2 + 12 + 2 + 8 = 24, match the 24 language records FormTests
			// finds after a save.
			Assert.Equal(2, Util.CountGenericString(langTable));
			Assert.Equal(12, Util.CountTournamentString(langTable));
			Assert.Equal(2, Util.CountStadiumString(langTable));
			Assert.Equal(8, Util.CountTeamString(langTable));
		}
	}
}
