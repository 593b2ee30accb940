/*
 * Drives the cutting of all chosen materials. Each container that is selected and has at least one
 * checked part goes to CutContainer. CutContainer builds a CutterImpl with the board length and
 * saw width scaled by CuttingParam.MUL_VAL, feeds it the checked parts through addItems and sorts
 * them. It then lets the user confirm parts that fit no board, lays the parts out and keeps the
 * resulting scraps. Results build up in CutResults across containers and are discarded as a whole
 * if any container fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyteRel.bCAD4;


namespace CyteRel.Plugins.Furniture.ProfileCutting
{
	public class Cutter
	{

		/// <summary>
		/// Passed as the board count, so boards of whip length are treated as unlimited stock.
		/// </summary>
		private const int ENDLESS = Int32.MaxValue;

		private List<Scrap> _result;
		private CuttingParam _cutParam;
		private List<ResultScraps> _results;
		private bCADEditor _contetx;

		public Cutter(CuttingParam cutParam,bCADEditor ctx)
		{
			_result = new List<Scrap>();
			_cutParam = cutParam;
			_results = new List<ResultScraps>();
			_contetx = ctx;
		}

		public List<ResultScraps> CutResults
		{
			get
			{
				return _results;
			}
		}


		/// <summary>
		/// Cuts every selected container that has parts checked; results are kept only if every
		/// one of them succeeded, otherwise the list is cleared.
		/// </summary>
		public bool Cut(CutItemContainer[] cutItem)
		{

			// If no container qualifies, ok stays false and Cut reports failure with an empty
			// result list.
			bool ok = false;
			bool failed = false;
			for (int i = 0; i < cutItem.Length; i++)
			{
				CutItemContainer cnt = cutItem[i];
				// A material with none of its parts checked has nothing to cut and is passed over.
				if (cnt.Selected && cnt.Items.Exists(item => item.Selected))
				{
					ResultScraps cuttingResult = null;
					ok = CutContainer(cnt, ref cuttingResult);
					failed |= !ok;
					if (ok && cuttingResult != null)
					{
						_results.Add(cuttingResult);
					}
				}
			}
			if (failed)
				ok = false;
			if (!ok)
				_results.Clear();
			return ok;
		}

		private void CulcParam(Layout lay,ref int width,ref int count)
		{
			width = lay.Detail.Length;
			count = (int)lay.DetailsCount;

		}

		private bool CutContainer(CutItemContainer cutItem,ref ResultScraps cuttingResult)
		{
			CutterImpl cutImpl = new CutterImpl(cutItem.Descriptor);
			// Usable board length is the whip minus the facing trimmed at both ends, then scaled.
			// With the defaults 2000 and 20 this is 1960 * 10 = 19600 units.
			cutImpl.SetBoards((int)((_cutParam.WhipLen - 2 * _cutParam.WhipFacing) * CuttingParam.MUL_VAL), ENDLESS);
			cutImpl.SawWidth = (uint)(_cutParam.SawThickness * CuttingParam.MUL_VAL);

			bool retVal = addItems(cutItem, cutImpl);
			if (retVal)
			{

				cutImpl.SortItems();
				if (cutImpl.TestDetails())
				{
					BadItemForm dlg = new BadItemForm();
					dlg.setBadItems(cutImpl.BadDetails);
					// Answering No abandons this material. Any other answer goes on, and Cut then
					// moves the parts it can't place to the bad list.
					if (_contetx.ShowModalForm(dlg) == DialogResult.No)
					{
						return false;
					}
				}
				cutImpl.Cut();
				cuttingResult = cutImpl.CuttingResultScraps();
			}
			return retVal;
		}



		public virtual bool addItems(CutItemContainer cutItem, CutterImpl impl)
		{
			// The cut allowance applies at both ends of a part.
			int cut = _cutParam.OverMeasureCut * 2;

			List<CutItem> items = cutItem.Items;
			bool retVal = false;
			for (int i = 0; i < items.Count; i++)
			{
				CutItem item = items[i];
				if (item.Selected)
				{
					retVal = true;
					// Adding 0.5 before truncating rounds to the nearest unit. Length 812.34 with
					// cut allowance 1 gives (812.34 + 2) * 10 + 0.5 = 8143.9, which is stored as
					// 8143.
					int len = (int)((item.getLenForCut(_cutParam.OverMeasureBend) + cut) * CuttingParam.MUL_VAL + 0.5);
					// A part's quantity is its count times the number of sets. Parts with equal
					// scaled length and equal profile merge inside AddDetails.
					impl.AddDetails(item, len, item.ItemCount * _cutParam.NumberOfSets);
				}
			}
			return retVal;
		}


	}


}
