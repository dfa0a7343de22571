/*
 * Edits the league-to-team link table in memory, loading it from the master form's FIFA and
 * language database files and writing it back into table 4 of the FIFA file when Done is clicked.
 * The left group picks a league and lists its teams, and each list position matches the league's
 * Teams index. The right group picks a season team by name to add, replace or remove. Handlers
 * share m_CurrentLeague and m_CurrentTeam, and every league change is followed by LeagueToPanel so
 * the list stays aligned with Teams. The import button rebuilds a league from the first group of
 * the tournament whose asset matches it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TournamentMaster05
{
	/// <summary>
	/// Form to edit the content of the TeamLeagueLink table
	/// </summary>
	public class TLForm : System.Windows.Forms.Form
	{
		private ComboBox comboLeague;
		private Button buttonOK;
		private Button buttonAdd;
		private Button buttonReplace;
		private Button buttonRemove;
		private System.ComponentModel.IContainer components;
		private TeamLeagueLink m_TeamLeagueLink;
		private TrmMasterForm m_MasterForm;
		private ListBox listLeague;
		private League m_CurrentLeague;
		private ComboBox comboTeamSelect;
		private Button buttonSync;
		private ToolTip toolTip;
		private Label labelAsset;
		private TextBox textAsset;
		private GroupBox groupLeague;
		private GroupBox groupTeam;
		private Team m_CurrentTeam;

		public TLForm(TrmMasterForm masterForm)
		{
			InitializeComponent();
			m_MasterForm = masterForm;
			m_TeamLeagueLink = new TeamLeagueLink();
			m_TeamLeagueLink.ReadFromTables(m_MasterForm.m_FifaDbFile, m_MasterForm.m_LangDbFile);

			// Populate combo
			comboLeague.Items.Clear();
			for (int i = 0; i < m_TeamLeagueLink.m_NLeagues; i++)
				comboLeague.Items.Add(m_TeamLeagueLink.m_Leagues[i].Name);
			// Changing the index from -1 to 0 raises comboLeague_SelectedIndexChanged, which
			// already loads league 0. The lines below set the same state directly, and they need
			// at least one league holding at least one team.
			comboLeague.SelectedIndex = 0;

			// Select the first team for start
			m_CurrentLeague = m_TeamLeagueLink.m_Leagues[0];
			LeagueToPanel(m_CurrentLeague);
			m_CurrentTeam = m_CurrentLeague.Teams[0];

			// Populate combo
			comboTeamSelect.Items.Clear();
			comboTeamSelect.Items.AddRange(m_MasterForm.m_Season.m_TeamNames);
			// Sorting reorders the names alphabetically, so combo positions do not follow season
			// order. Teams are therefore matched by name, through SelectedItem and GetTeamId,
			// rather than by position.
			comboTeamSelect.Sorted = true;

			TeamToPanel(m_CurrentTeam);
		}

		private void LeagueToPanel(League league)
		{
			listLeague.Items.Clear();
			// Items are added in Teams order, so list index i is Teams[i]. The list handler and
			// the Replace and Remove buttons rely on this.
			for (int i = 0; i < league.NTeams; i++)
				if ((league.Teams[i].MediumName) != null)
					listLeague.Items.Add(league.Teams[i].MediumName);
				else
					listLeague.Items.Add("Team not found " + league.Teams[i].TeamId.ToString());

			textAsset.Text = league.Asset.ToString();
		}

		private void TeamToPanel(Team team)
		{
			comboTeamSelect.SelectedItem = m_CurrentTeam.MediumName;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TLForm));
			this.comboLeague = new System.Windows.Forms.ComboBox();
			this.listLeague = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.comboTeamSelect = new System.Windows.Forms.ComboBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonReplace = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonSync = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.labelAsset = new System.Windows.Forms.Label();
			this.textAsset = new System.Windows.Forms.TextBox();
			this.groupLeague = new System.Windows.Forms.GroupBox();
			this.groupTeam = new System.Windows.Forms.GroupBox();
			this.groupLeague.SuspendLayout();
			this.groupTeam.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboLeague
			// 
			this.comboLeague.Cursor = System.Windows.Forms.Cursors.Hand;
			this.comboLeague.Location = new System.Drawing.Point(16, 40);
			this.comboLeague.Name = "comboLeague";
			this.comboLeague.Size = new System.Drawing.Size(168, 21);
			this.comboLeague.TabIndex = 0;
			this.comboLeague.Text = "comboLeague";
			this.toolTip.SetToolTip(this.comboLeague, "Select a league");
			this.comboLeague.SelectedIndexChanged += new System.EventHandler(this.comboLeague_SelectedIndexChanged);
			// 
			// listLeague
			// 
			this.listLeague.Cursor = System.Windows.Forms.Cursors.Hand;
			this.listLeague.Location = new System.Drawing.Point(16, 64);
			this.listLeague.Name = "listLeague";
			this.listLeague.Size = new System.Drawing.Size(168, 264);
			this.listLeague.TabIndex = 1;
			this.toolTip.SetToolTip(this.listLeague, "Select a team");
			this.listLeague.SelectedIndexChanged += new System.EventHandler(this.listLeague_SelectedIndexChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(176, 392);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 23);
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Text = "Done";
			this.toolTip.SetToolTip(this.buttonOK, "Save this job");
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// comboTeamSelect
			// 
			this.comboTeamSelect.Cursor = System.Windows.Forms.Cursors.Hand;
			this.comboTeamSelect.Location = new System.Drawing.Point(16, 40);
			this.comboTeamSelect.Name = "comboTeamSelect";
			this.comboTeamSelect.Size = new System.Drawing.Size(168, 21);
			this.comboTeamSelect.TabIndex = 3;
			this.comboTeamSelect.Text = "comboTeam";
			this.toolTip.SetToolTip(this.comboTeamSelect, "Select a new team");
			// 
			// buttonAdd
			// 
			this.buttonAdd.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.buttonAdd.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonAdd.Location = new System.Drawing.Point(56, 80);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(88, 23);
			this.buttonAdd.TabIndex = 4;
			this.buttonAdd.Text = "Add Team";
			this.toolTip.SetToolTip(this.buttonAdd, "Add the new team to this league");
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonReplace
			// 
			this.buttonReplace.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.buttonReplace.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonReplace.Location = new System.Drawing.Point(56, 112);
			this.buttonReplace.Name = "buttonReplace";
			this.buttonReplace.Size = new System.Drawing.Size(88, 23);
			this.buttonReplace.TabIndex = 5;
			this.buttonReplace.Text = "Replace Team";
			this.toolTip.SetToolTip(this.buttonReplace, "Replace the selected team with the new one");
			this.buttonReplace.Click += new System.EventHandler(this.buttonReplace_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.buttonRemove.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonRemove.Location = new System.Drawing.Point(56, 144);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(88, 23);
			this.buttonRemove.TabIndex = 6;
			this.buttonRemove.Text = "Remove Team";
			this.toolTip.SetToolTip(this.buttonRemove, "Remove the selected team");
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonSync
			// 
			this.buttonSync.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.buttonSync.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonSync.Location = new System.Drawing.Point(16, 336);
			this.buttonSync.Name = "buttonSync";
			this.buttonSync.Size = new System.Drawing.Size(168, 32);
			this.buttonSync.TabIndex = 7;
			this.buttonSync.Text = "Import Teams from Tournament";
			this.toolTip.SetToolTip(this.buttonSync, "Synchronize the league with the corresponding tournament");
			this.buttonSync.Click += new System.EventHandler(this.buttonSync_Click);
			// 
			// labelAsset
			// 
			this.labelAsset.Location = new System.Drawing.Point(16, 16);
			this.labelAsset.Name = "labelAsset";
			this.labelAsset.Size = new System.Drawing.Size(80, 16);
			this.labelAsset.TabIndex = 0;
			this.labelAsset.Text = "Asset";
			this.labelAsset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip.SetToolTip(this.labelAsset, "Show the Asset of this league");
			// 
			// textAsset
			// 
			this.textAsset.Location = new System.Drawing.Point(96, 16);
			this.textAsset.Name = "textAsset";
			this.textAsset.ReadOnly = true;
			this.textAsset.Size = new System.Drawing.Size(88, 20);
			this.textAsset.TabIndex = 0;
			this.textAsset.Text = "textAsset";
			this.textAsset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// groupLeague
			// 
			this.groupLeague.Controls.Add(this.comboLeague);
			this.groupLeague.Controls.Add(this.buttonSync);
			this.groupLeague.Controls.Add(this.listLeague);
			this.groupLeague.Controls.Add(this.labelAsset);
			this.groupLeague.Controls.Add(this.textAsset);
			this.groupLeague.Location = new System.Drawing.Point(8, 8);
			this.groupLeague.Name = "groupLeague";
			this.groupLeague.Size = new System.Drawing.Size(200, 376);
			this.groupLeague.TabIndex = 9;
			this.groupLeague.TabStop = false;
			this.groupLeague.Text = "League";
			// 
			// groupTeam
			// 
			this.groupTeam.Controls.Add(this.comboTeamSelect);
			this.groupTeam.Controls.Add(this.buttonAdd);
			this.groupTeam.Controls.Add(this.buttonReplace);
			this.groupTeam.Controls.Add(this.buttonRemove);
			this.groupTeam.Location = new System.Drawing.Point(216, 8);
			this.groupTeam.Name = "groupTeam";
			this.groupTeam.Size = new System.Drawing.Size(200, 376);
			this.groupTeam.TabIndex = 10;
			this.groupTeam.TabStop = false;
			this.groupTeam.Text = "Team";
			// 
			// TLForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(424, 430);
			this.Controls.Add(this.groupTeam);
			this.Controls.Add(this.groupLeague);
			this.Controls.Add(this.buttonOK);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TLForm";
			this.Text = "Graphic User Interface Editor";
			this.toolTip.SetToolTip(this, "This dialog allows to modify the leagues used by the GUI to select a team");
			this.groupLeague.ResumeLayout(false);
			this.groupTeam.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void comboLeague_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int iSel = comboLeague.SelectedIndex;
			// -1 means no league is selected, and nothing is changed then.
			if (iSel == -1)
				return;
			m_CurrentLeague = m_TeamLeagueLink.m_Leagues[iSel];
			LeagueToPanel(m_CurrentLeague);

			// Select the first team for start
			m_CurrentTeam = m_CurrentLeague.Teams[0];
			TeamToPanel(m_CurrentTeam);
		}

		private void listLeague_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int iSel = listLeague.SelectedIndex;
			if (iSel == -1)
				return;
			m_CurrentTeam = m_CurrentLeague.Teams[iSel];
			TeamToPanel(m_CurrentTeam);
		}

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			if (comboTeamSelect.SelectedItem == null)
				return;
			// Duplicates are found by comparing the chosen name with the displayed names, so a
			// placeholder "Team not found" entry never matches.
			if (listLeague.Items.Contains(comboTeamSelect.SelectedItem))
			{
				Win32.MessageBox(0, "The team is already present in the league.", "Error", 0);
				return;
			}
			Team newTeam = new Team();
			newTeam.MediumName = comboTeamSelect.SelectedItem.ToString();
			newTeam.TeamId = m_MasterForm.m_Season.GetTeamId(newTeam.MediumName);
			m_CurrentLeague.AddTeam(newTeam);
			m_CurrentTeam = newTeam;
			LeagueToPanel(m_CurrentLeague);
			// Selecting the name raises listLeague_SelectedIndexChanged, which sets m_CurrentTeam
			// again from Teams at that index and refreshes the team combo.
			listLeague.SelectedItem = m_CurrentTeam.MediumName;
		}

		private void buttonReplace_Click(object sender, System.EventArgs e)
		{
			if (comboTeamSelect.SelectedItem == null)
				return;
			if (listLeague.Items.Contains(comboTeamSelect.SelectedItem))
			{
				Win32.MessageBox(0, "The team is already present in the league.", "Error", 0);
				return;
			}
			Team newTeam = new Team();
			newTeam.MediumName = comboTeamSelect.SelectedItem.ToString();
			newTeam.TeamId = m_MasterForm.m_Season.GetTeamId(newTeam.MediumName);
			// The slot replaced is the current list selection, which equals the Teams index
			// because LeagueToPanel fills the list in order.
			m_CurrentLeague.ReplaceTeam(listLeague.SelectedIndex, newTeam);
			m_CurrentTeam = newTeam;
			LeagueToPanel(m_CurrentLeague);
			listLeague.SelectedItem = m_CurrentTeam.MediumName;
		}

		private void buttonRemove_Click(object sender, System.EventArgs e)
		{
			m_CurrentLeague.RemoveTeam(listLeague.SelectedIndex);
			// After a removal the first team is shown again; a league just emptied still holds its
			// last removed team there.
			m_CurrentTeam = m_CurrentLeague.Teams[0];
			LeagueToPanel(m_CurrentLeague);
			TeamToPanel(m_CurrentTeam);
		}

		private void buttonSync_Click(object sender, System.EventArgs e)
		{
			int iSel = comboLeague.SelectedIndex;
			// The tournament is looked up by the league's asset. If none matches, the league is
			// left unchanged, because its teams are cleared only after this check.
			Tournament tournament = m_MasterForm.m_Season.GetTournamentFromAsset(m_TeamLeagueLink.m_Leagues[iSel].m_Asset);
			if (tournament == null)
			{
				Win32.MessageBox(0, "Cannot synchronyze with a tournament.", "Error", 0);
				return;
			}

			// Remove all the teams
			m_CurrentLeague.RemoveAllTeams();

			// Read all the squads, have a look at the corresponding team, and add it
			for (int iSquad = 0; iSquad < tournament.m_Turns[0].m_Groups[0].m_NSquads; iSquad++)
			{
				Squad squad = tournament.m_Turns[0].m_Groups[0].m_Squads[iSquad];
				// Each slot in the first group points at a squad via its qualifying rtsg; a slot
				// with no such squad is skipped.
				Squad s = m_MasterForm.m_Season.SearchSquad(squad.QualifyFromRtsg);
				if (s == null)
					continue;
				Team newTeam = new Team();
				newTeam.MediumName = s.m_MediumName;
				newTeam.TeamId = s.m_TeamId;
				m_CurrentLeague.AddTeam(newTeam);
			}
			LeagueToPanel(m_CurrentLeague);

			// Select the first team for start
			m_CurrentTeam = m_CurrentLeague.Teams[0];
			TeamToPanel(m_CurrentTeam);
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Edits exist only in m_TeamLeagueLink until this call writes them into table 4. When
			// the form is shown modally, the button's DialogResult closes it after this handler
			// runs.
			m_TeamLeagueLink.ProduceTeamLeagueLinkTable(m_MasterForm.m_FifaDbFile.Table[4]);
		}
 	}
}
