namespace fo
{
	public class FolderSelector
	{
		/// <summary>
		/// The directory is the starting folder and the title is the caption of the folder dialog.
		/// </summary>
		public FolderSelector(string directory, string title)
		{
			this._directory = directory;
			this._title = title;

		}
		private string _title = string.Empty;
		private string _directory = string.Empty;

        /// <summary>
        /// Allow select folder.
        /// </summary>
        /// <returns>Full folder path or empty string.</returns>
        public string SelectFolder()
		{
			var res = CyteRel.bCAD4.bCAD.browseFolder(this._directory, this._title);
			return res;
		}
	}
}
