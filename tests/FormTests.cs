/*
 * Opens the main window on fresh sample copies and drives it, and the links dialog, by setting
 * selections and clicking buttons found by control name. Tree checks compare a flat list of node
 * labels, indented two spaces per depth, so each entry shows both a label and where it sits.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TournamentMaster05.Tests
{
	/// <summary>
	/// The main window and the TLForm dialog, shown under a display and driven through their controls.
	/// </summary>
	public class FormTests
	{
		private static T Find<T>(Form form, string name) where T : Control
		{
			// Searches nested controls too and takes the first match; a missing name throws on the
			// index.
			return (T)form.Controls.Find(name, true)[0];
		}

		private static List<string> Labels(TreeNodeCollection nodes)
		{
			List<string> labels = new List<string>();
			foreach (TreeNode node in nodes)
			{
				labels.Add(node.Text);
				labels.AddRange(Labels(node.Nodes).Select(label => "  " + label));
			}
			return labels;
		}

		private static TrmMasterForm Open(string[] paths)
		{
			TrmMasterForm form = new TrmMasterForm(paths[0], paths[1]);
			form.Show();
			return form;
		}

		[Fact]
		public void LoadShowsTheSeasonTree()
		{
			TrmMasterForm form = Open(Sample.Copy());
			List<string> labels = Labels(Find<TreeView>(form, "treeSeason").Nodes);
			// Five spaces are four of indent plus a group label of a single space, as the group
			// under the sample league's turn shows.
			Assert.Equal(new[] { "Sample League", "  League ", "     ", "      Winner Northbridge", "      2. classified Eastport" }, labels.Take(5));
			// The first tournament fills nine lines, so Skip(9) starts at the second.
			Assert.Equal(new[] { "Sample Cup", "  Final ", "     ", "      Winner ", "      Looser ", "  Semi-Finals ", "    1/2 " }, labels.Skip(9).Take(7));
			Assert.Contains("  Group Stage 1 ", labels);
			Assert.Contains("    Group 2 ", labels);
			Assert.Contains("      3. classified ", labels);
			Assert.Equal(new[] { "Region 1", "  Sample League", "  Sample Cup", "Region 2", "  Sample Cup" }, labels.Skip(labels.Count - 5));
			form.Close();
		}

		[Fact]
		public void RandomizeKeepsTheTeamsOfTheTurn()
		{
			TrmMasterForm form = Open(Sample.Copy());
			TreeView tree = Find<TreeView>(form, "treeSeason");
			Group group = form.m_Season.m_Tournaments[0].m_Turns[0].m_Groups[0];
			// The first child of the first tournament is its first turn, the only kind of node
			// whose Tag Randomize accepts.
			tree.SelectedNode = tree.Nodes[0].Nodes[0];
			Find<Button>(form, "buttonRandomize").PerformClick();
			// Sorted, the first six squads still hold the same six teams, whatever order the
			// shuffle left.
			Assert.Equal(new[] { "1 Northbridge", "2 Eastport", "3 Southvale", "4 Westfield", "5 Highmoor", "6 Lakeside" },
				group.m_Squads.Take(6).Select(squad => squad.m_TeamId + " " + squad.m_MediumName).OrderBy(team => team));
			form.Close();
		}

		[Fact]
		public void SaveThenLoadGivesTheSameSeason()
		{
			string[] paths = Sample.Copy();
			TrmMasterForm form = Open(paths);
			TreeView tree = Find<TreeView>(form, "treeSeason");
			tree.SelectedNode = tree.Nodes[0].Nodes[0];
			Find<Button>(form, "buttonRandomize").PerformClick();
			List<string> labels = Labels(tree.Nodes);
			Find<Button>(form, "buttonSave").PerformClick();
			form.Close();

			form = Open(paths);
			// The labels were captured after the shuffle, so equality shows that the new order
			// survived the save.
			Assert.Equal(labels, Labels(Find<TreeView>(form, "treeSeason").Nodes));
			Assert.Equal("Other League", Util.SearchTournamentString(form.m_LangDbFile.Table[0], 300, 2));
			Assert.Equal(24, form.m_LangDbFile.Table[0].Records.Length);
			form.Close();
		}

		[Fact]
		public void TeamLeagueLinksEditTableFour()
		{
			TrmMasterForm master = Open(Sample.Copy());
			TLForm form = new TLForm(master);
			form.Show();
			ComboBox teams = Find<ComboBox>(form, "comboTeamSelect");
			ListBox list = Find<ListBox>(form, "listLeague");

			teams.SelectedItem = "Riverton";
			Find<Button>(form, "buttonAdd").PerformClick();
			list.SelectedIndex = 0;
			teams.SelectedItem = "Stonegate";
			Find<Button>(form, "buttonReplace").PerformClick();
			list.SelectedIndex = 1;
			Find<Button>(form, "buttonRemove").PerformClick();
			Find<Button>(form, "buttonOK").PerformClick();
			// Riverton is team 7 in the language table; the two pairs under 300 stay the same in
			// all three checks.
			Assert.Equal(new[] { "100 8", "100 3", "100 4", "100 5", "100 6", "100 7", "300 7", "300 8" }, Links(master));

			Find<Button>(form, "buttonSync").PerformClick();
			Find<Button>(form, "buttonOK").PerformClick();
			// Sync brings league 100 back to teams 1 to 6, the same ids the first group holds in
			// RandomizeKeepsTheTeamsOfTheTurn.
			Assert.Equal(new[] { "100 1", "100 2", "100 3", "100 4", "100 5", "100 6", "300 7", "300 8" }, Links(master));

			// No team chosen: Add and Replace change nothing. A slot with no qualifying squad is skipped.
			teams.SelectedIndex = -1;
			Find<Button>(form, "buttonAdd").PerformClick();
			Find<Button>(form, "buttonReplace").PerformClick();
			// Key(15, 0, 0, 1) is (15 << 20) + 1 = 15728641; with it, the third squad's team, 3,
			// drops out of league 100.
			master.m_Season.m_Tournaments[0].m_Turns[0].m_Groups[0].m_Squads[2].QualifyFromRtsg = new Rtsg(Sample.Key(15, 0, 0, 1));
			Find<Button>(form, "buttonSync").PerformClick();
			Find<Button>(form, "buttonOK").PerformClick();
			Assert.Equal(new[] { "100 1", "100 2", "100 4", "100 5", "100 6", "300 7", "300 8" }, Links(master));
			form.Close();
			master.Close();
		}

		private static IEnumerable<string> Links(TrmMasterForm master)
		{
			// Gives one pair per record of table 4, its two key fields, in record order.
			return master.m_FifaDbFile.Table[4].Records.Select(record => record.KeyField[0] + " " + record.KeyField[1]);
		}
	}
}
