namespace TournamentMaster05
{
	/// <summary>
	/// The Windows calls the program makes. Mono has no user32, so they go through Windows Forms.
	/// </summary>
	public class Win32
	{
		/// <summary>
		/// Shows text under caption in a message box; the owner handle and the box type are not used.
		/// </summary>
		public static void MessageBox(int hWnd, string text, string caption, int type)
		{
			System.Windows.Forms.MessageBox.Show(text, caption);
		}
	}
}
