/*
 * Collects every board of a model into export boards, folding each board into an existing entry
 * when that entry's addPieceCore accepts it, and writes them as a Cutrite-style CSV file. Callers
 * construct it with a name and code, call LoadData with the model, then call save. save wraps
 * writeData, which emits a header line and then hands the stream to each collected board in turn.
 * Both save and writeData temporarily change static fields on ExportBoard, which every ExportBoard
 * writer reads, and set them back after writing.
 */
using static SupportClass;
using fo;
using fo.util;
using CyteRel.Plugins.Furniture.saw_export;
using drarebex.util;
using System;
using System.Collections.Generic;
using System.IO;

namespace CyteRel.Plugins.Furniture.ExportFurData.objCSV
{
	public class ProjectCSV_Cutrite
	{
		public string name = string.Empty;

		public string code = string.Empty;

		private ObjectCreator m_model = null;

		private SmpBoard[] m_smpBrd = null;

		private FigBoard[] m_figBrd = null;

		private BentBoard[] m_bentBrd = null;

		/// <summary>
		/// Distinct export boards in load order; each entry may carry pieces merged from several
		/// model boards.
		/// </summary>
		private List<ExportBoard> _lstBoard = null;

		public static string FileExtension = "csv";

		public static string SeparatorHeder = "/";

		public static string Separator = ",";

		public const int ver = 1;

		public const int subver = 0;

		public ProjectCSV_Cutrite(string name, string code)
		{
			this.name = name;
			this.code = code;
			this.m_model = null;
			this._lstBoard = new List<ExportBoard>();
		}

		/// <summary>
		/// Simple, figured and bent boards are loaded in that order, and any of the three arrays
		/// may be null and is then skipped. Calling it twice adds to the same list rather than
		/// replacing it.
		/// </summary>
		public virtual void LoadData(ObjectCreator model)
		{
			this.m_model = model;
			this.m_smpBrd = this.m_model.SmpBoards;
			this.m_figBrd = this.m_model.FigBoards;
			this.m_bentBrd = this.m_model.BentBoards;
			if (this.m_smpBrd != null)
			{
				for (int i = 0; i < this.m_smpBrd.Length; i++)
				{
					this.LoadData(this.m_smpBrd[i]);
				}
			}
			if (this.m_figBrd != null)
			{
				for (int j = 0; j < this.m_figBrd.Length; j++)
				{
					this.LoadData(this.m_figBrd[j]);
				}
			}
			if (this.m_bentBrd != null)
			{
				for (int k = 0; k < this.m_bentBrd.Length; k++)
				{
					this.LoadData(this.m_bentBrd[k]);
				}
			}
		}

		private void LoadData(BoardObject board)
		{
			bool flag = false;
			ExportBoard exportBoard = ExportBoard.init(board);
			// The first existing entry whose addPieceCore returns true takes the piece and stops
			// the search; if no entry accepts it, the new board becomes its own entry.
			for (int i = 0; !flag && i < this._lstBoard.Count; i++)
			{
				flag = this._lstBoard[i].addPieceCore(exportBoard);
			}
			if (!flag)
			{
				this._lstBoard.Add(exportBoard);
			}
		}

		/// <summary>
		/// Returns an empty string on success or the exception message on failure, so callers check
		/// the returned text rather than catch.
		/// </summary>
		public virtual string save(string fileName)
		{
			string text = string.Empty;
			SupportClass.File file = null;
			try
			{
				
				// The extension is forced to csv: "plan.txt" becomes "plan.csv", and "plan"
				// becomes "plan.csv".
				if (Path.HasExtension(fileName))
				{
					fileName = Path.ChangeExtension(fileName,"."+FileExtension);
				}
				else
				{
					fileName = fileName + "." + FileExtension;
				}
				file = SupportClass.File.Create(fileName);
				string delim = CyteRel.Plugins.Furniture.saw_export.ExportBoard.DELIM;
				// ExportBoard.DELIM is static, so it is switched to the comma only for this write
				// and the previous value is put back afterwards.
				CyteRel.Plugins.Furniture.saw_export.ExportBoard.DELIM = ProjectCSV_Cutrite.Separator;
				this.writeData(file);
				CyteRel.Plugins.Furniture.saw_export.ExportBoard.DELIM = delim;
			}
			catch (Exception ex)
			{
				text =  ex.Message;

			}finally
			{
				if (file != null)
				{
					file.Close();
				}
			}
			return text;
		}

		public virtual void writeData(DataStream stream)
		{
			stream.writeStringCharsAnsi(this.name + ProjectCSV_Cutrite.SeparatorHeder);
			stream.writeStringCharsAnsi(this.code + ProjectCSV_Cutrite.SeparatorHeder);
			// Together with the next write this gives a header such as "name/code/CSV-version/1.0"
			// followed by the line end.
			stream.writeStringCharsAnsi("CSV-version" + ProjectCSV_Cutrite.SeparatorHeder + 1);
			stream.writeStringCharsAnsi("." + 0+ExportBoard.LINEEND);
			string hAVETEXTURE = CyteRel.Plugins.Furniture.saw_export.ExportBoard.HAVETEXTURE;
			// Texture flags are written as 1 and 0 in this format; HAVETEXTURE gets its previous
			// value back after the loop.
			CyteRel.Plugins.Furniture.saw_export.ExportBoard.HAVETEXTURE = "1";
			CyteRel.Plugins.Furniture.saw_export.ExportBoard.HAVETEXTURE_NO = "0";
			for (int i = 0; i < this._lstBoard.Count; i++)
			{
				ExportBoard expBoard = this._lstBoard[i];
				expBoard.writeCoreStringCSV_CutRite(stream, true);
			}
			CyteRel.Plugins.Furniture.saw_export.ExportBoard.HAVETEXTURE = hAVETEXTURE;
		}
	}
}
