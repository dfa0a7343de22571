/*
 * Loads both database files into a season, lists the season as a tree and, on Save, puts it back
 * into the files' tables before writing each file over the path it was read from. The tree is
 * rebuilt from the season after a shuffle, and only turn nodes carry an object in their Tag, which
 * the Randomize button reads.
 */
using System.Windows.Forms;

namespace TournamentMaster05
{
	/// <summary>
	/// Main window: shows the season of a main database file and its language file as a tree, and
	/// writes it back.
	/// </summary>
	public class TrmMasterForm : System.Windows.Forms.Form
	{
		public DbFile05 m_FifaDbFile;
		public DbFile05 m_LangDbFile;
		public Season m_Season;
		private string m_FifaPath;
		private string m_LangPath;
		private TreeView treeSeason;
		private Button buttonRandomize;
		private Button buttonLinks;
		private Button buttonSave;

		public TrmMasterForm(string fifaPath, string langPath)
		{
			// InitializeComponent must run first, because SeasonToTree fills treeSeason, which is
			// null until it is created.
			InitializeComponent();
			m_FifaPath = fifaPath;
			m_LangPath = langPath;
			m_FifaDbFile = new DbFile05(fifaPath);
			m_LangDbFile = new DbFile05(langPath);
			m_Season = new Season();
			m_Season.ReadFromTables(m_FifaDbFile, m_LangDbFile);
			SeasonToTree();
		}

		/// <summary>
		/// Tournaments with their turns, groups and squads, then regions with their tournaments.
		/// </summary>
		private void SeasonToTree()
		{
			// Clearing first lets the Randomize handler call this again after a change without
			// doubling the nodes.
			treeSeason.Nodes.Clear();
			for (int i = 0; i < m_Season.m_NTournaments; i++)
			{
				Tournament tournament = m_Season.m_Tournaments[i];
				TreeNode tournamentNode = treeSeason.Nodes.Add(tournament.ToString());
				for (int j = 0; j < tournament.m_NTurns; j++)
				{
					Turn turn = tournament.m_Turns[j];
					// The turn's label is made first: it sets the turn type its groups' labels read.
					TreeNode turnNode = tournamentNode.Nodes.Add(turn.ToString());
					turnNode.Tag = turn;
					for (int k = 0; k < turn.m_NGroups; k++)
					{
						Group group = turn.m_Groups[k];
						TreeNode groupNode = turnNode.Nodes.Add(group.ToString());
						for (int l = 0; l < group.m_NSquads; l++)
						{
							Squad squad = group.m_Squads[l];
							// A squad's label joins its ToString and its medium name; in the
							// sample, a winner slot shows as Winner Northbridge.
							groupNode.Nodes.Add(squad.ToString() + squad.m_MediumName);
						}
					}
				}
			}
			for (int i = 0; i < m_Season.m_NRegions; i++)
			{
				Region region = m_Season.m_Regions[i];
				TreeNode regionNode = treeSeason.Nodes.Add(region.ToString());
				for (int j = 0; j < region.m_NTournaments; j++)
					regionNode.Nodes.Add(region.m_Tournaments[j].ToString());
			}
			treeSeason.ExpandAll();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.treeSeason = new System.Windows.Forms.TreeView();
			this.buttonRandomize = new System.Windows.Forms.Button();
			this.buttonLinks = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// treeSeason
			// 
			this.treeSeason.Location = new System.Drawing.Point(8, 8);
			this.treeSeason.Name = "treeSeason";
			this.treeSeason.Size = new System.Drawing.Size(408, 384);
			this.treeSeason.TabIndex = 0;
			// 
			// buttonRandomize
			// 
			this.buttonRandomize.Location = new System.Drawing.Point(8, 400);
			this.buttonRandomize.Name = "buttonRandomize";
			this.buttonRandomize.Size = new System.Drawing.Size(88, 23);
			this.buttonRandomize.TabIndex = 1;
			this.buttonRandomize.Text = "Randomize";
			this.buttonRandomize.Click += new System.EventHandler(this.buttonRandomize_Click);
			// 
			// buttonLinks
			// 
			this.buttonLinks.Location = new System.Drawing.Point(144, 400);
			this.buttonLinks.Name = "buttonLinks";
			this.buttonLinks.Size = new System.Drawing.Size(136, 23);
			this.buttonLinks.TabIndex = 2;
			this.buttonLinks.Text = "Team-League Links";
			this.buttonLinks.Click += new System.EventHandler(this.buttonLinks_Click);
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(328, 400);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(88, 23);
			this.buttonSave.TabIndex = 3;
			this.buttonSave.Text = "Save";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// TrmMasterForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(424, 432);
			this.Controls.Add(this.treeSeason);
			this.Controls.Add(this.buttonRandomize);
			this.Controls.Add(this.buttonLinks);
			this.Controls.Add(this.buttonSave);
			this.Name = "TrmMasterForm";
			this.Text = "Tournament Master 05";
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonRandomize_Click(object sender, System.EventArgs e)
		{
			// Only a turn node holds a turn to shuffle.
			if (treeSeason.SelectedNode == null || !(treeSeason.SelectedNode.Tag is Turn))
				return;
			((Turn)treeSeason.SelectedNode.Tag).Randomize();
			SeasonToTree();
		}

		private void buttonLinks_Click(object sender, System.EventArgs e)
		{
			// The dialog is shown modally with this form as its owner; using disposes it once it
			// closes.
			using (TLForm form = new TLForm(this))
				form.ShowDialog(this);
		}

		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			// The season goes into main tables 18, 17 and 22 and language table 0 before either
			// Save, since Save writes only what the tables hold; both files are overwritten in
			// place.
			m_Season.ProduceRtsgTable(m_FifaDbFile.Table[18]);
			m_Season.ProduceTeamLookupTable(m_FifaDbFile.Table[17]);
			m_Season.ProduceRegionTable(m_FifaDbFile.Table[22]);
			m_Season.ProduceLanguageTable(m_LangDbFile.Table[0]);
			m_FifaDbFile.Save(m_FifaPath);
			m_LangDbFile.Save(m_LangPath);
		}
	}
}
