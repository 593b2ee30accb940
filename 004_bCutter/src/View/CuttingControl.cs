/*
 * Walks an operator through a cutting ticket one cut at a time. FillDisplayDocument stores the
 * document, task and map number. StartParam then trims wane off the billet, builds a Stripe tree
 * and flattens its cuts into _acuts through WriteCuts and FillAcuts, and DocStripe works out the
 * piece left on the saw before each cut. The Next and Back buttons move _step through _acuts:
 * NextStep prints labels for the finished cut, and NextStep and PrevStep update the panes, the
 * fence boxes and the button texts. Past either end they restart the same cuts for another sheet
 * of the group or call the Next/Prev delegates to change document. FillDisplayDocument must run
 * before any button is used, because every handler dereferences _doc.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using CyteRel.Works.Manufacturing;
using CyteRel.Works.Core.Measures;

namespace bCutter.View
{
	public partial class CuttingControl : UserControl
	{
		/// <summary>
		/// First sawing operation of the task, handed to every label print.
		/// </summary>
		ISawing _operation;
		uint _map;
		public bCutterForm.NotifyAction Prev;

		CyteRel.WinApp.Label.Label _labelDetail = new CyteRel.WinApp.Label.Label();
		CyteRel.WinApp.Label.Label _labelScrap = new CyteRel.WinApp.Label.Label();

		public bCutterForm.NotifyAction Next;
		/// <summary>
		/// Index into _acuts; a value equal to _acuts.Count means every cut of the current sheet is
		/// done.
		/// </summary>
		int _step;
		DisplayDocument _doc;
		ManufacturingTask _task;
		/// <summary>
		/// Running cut number shared across the whole stripe tree through ref parameters; reset to
		/// 1 for each ticket.
		/// </summary>
		int cut_seq = 1;
		private int blockNumber;
		private StringBuilder builder = new StringBuilder();
		/// <summary>
		/// Cuts of the current ticket in the order they are made, depth-first over the stripe tree.
		/// </summary>
		private List<ACut> _acuts = new List<ACut>();
		Stripe _stripe;
		MeasuredValue _rfMin, _rfMax, _cfMin, _cfMax;
		double _narrowRatio, _wwRatio;

		public event EventHandler End;

		public CuttingControl()
		{
			InitializeComponent();

			// Allowed fence positions in millimetres, from settings: the rip fence runs from 0 to
			// AltendorfRipFence and the crosscut fence from LeftFenceMin to LeftFenceMax.
			// FillAcuts uses these ranges to choose which fence sets each cut.
			_rfMin = new MeasuredValue(0, MeasureSystem.Millimeter);
			_rfMax = new MeasuredValue(Properties.Settings.Default.AltendorfRipFence, MeasureSystem.Millimeter);
			_cfMin = new MeasuredValue(Properties.Settings.Default.LeftFenceMin, MeasureSystem.Millimeter);
			_cfMax = new MeasuredValue(Properties.Settings.Default.LeftFenceMax, MeasureSystem.Millimeter);

			_narrowRatio = Properties.Settings.Default.AltendorfLWRatio;
			_wwRatio = Properties.Settings.Default.AltendorfWWRatio;


			string sLDF = Properties.Settings.Default.LabelTemplateDetailFile;
			// When a stored template path no longer exists, OpenXml is asked for another path. An
			// empty result or a failed load ends the constructor early, so the settings are
			// neither updated nor saved.
			if (!File.Exists(sLDF))
			{
				sLDF = _labelDetail.OpenXml(Properties.Settings.Default.LabelTemplateDetailFile);
				if (string.IsNullOrEmpty(sLDF))
					return;
			}
			if (!_labelDetail.LoadXml(sLDF))
				return;
			Properties.Settings.Default.LabelTemplateDetailFile = sLDF;

			string sLSF = Properties.Settings.Default.LabelTemplateScrapFile;
			if (!File.Exists(sLSF))
			{
				sLSF = _labelDetail.OpenXml(Properties.Settings.Default.LabelTemplateScrapFile);
				if (string.IsNullOrEmpty(sLSF))
					return;
			}
			if (!_labelScrap.LoadXml(sLSF))
				return;
			_labelScrap.MaxDimension(ref _labelDetail);
			Properties.Settings.Default.LabelTemplateScrapFile = sLSF;

			Properties.Settings.Default.Save();
		}

		public void PrevDoc()
		{
			_doc.CurrentACut = null;
			// после перехода на след. док. удаляем резы этого
			_doc._stripe = null;
			_doc._scraps.Clear();
			_doc._details.Clear();
			_acuts.Clear();
			Prev();

			// The label count is read after the delegate has run. With CutPackages it is one label
			// set per piece of the amount; otherwise it is 1.
			if (Properties.Settings.Default.CutPackages)
				numberOfLabels.Value = _doc.Amount;
			else
				// для Amount не равном пачкам, по умолчанию печатать не по 0
				numberOfLabels.Value = 1;
		}

		public void NextDoc()
		{
			_doc.CurrentACut = null;
			// после перехода на след. док. удаляем резы этого.
			_doc._stripe = null;
			_doc._scraps.Clear();
			_doc._details.Clear();
			_acuts.Clear();
			Next();
			if (Properties.Settings.Default.CutPackages)
				numberOfLabels.Value = _doc.Amount;
			else
				// для Amount не равном пачкам, по умолчанию печатать не по 0
				numberOfLabels.Value = 1;
		}


		void OnClose(object sender, EventArgs e)
		{
			_doc.CurrentACut = null;
			// после перехода на след. док. удаляем резы этого
			_doc._stripe = null;
			_doc._scraps.Clear();
			_doc._details.Clear();
			_acuts.Clear();


			// The cut state is cleared first, so a reopened document starts without a stale
			// current cut.
			End(this, EventArgs.Empty);
		}

		public void FillDisplayDocument(DisplayDocument doc, uint n, ManufacturingTask task)
		{
			_task = task;
			_operation = (ISawing)_task.GetOperation<ISawing>(0).Operation;

			_map = n;
			_doc = doc;

			CurrentTicketPane._canPovorot = true;
			CurrentTicketPane.DisplayedDocument = _doc;

			OverTicketPane.DisplayedDocument = _doc;
			OverTicketPane._sheetFromSheet = true;

			StartParam();
		}

		private void StartParam()
		{
			CuttingTicket ticket_new = _doc.Ticket;
			// Wane is removed by shrinking the billet. For example, 2800x2070 with a left wane of
			// 10 and a bottom wane of 15 becomes 2790x2055. Top and right wane are kept, and left
			// and bottom are set to zero. The billet object of the ticket is changed in place.
			if ((ticket_new.WaneDirectCuts + ticket_new.WaneCrossCuts) > 0)
			{
				// если кромки есть, то грузим обрезку с кромками
				MeasuredValue l = ticket_new.Billet.Dimension.Length - ticket_new.Billet.Wane.Left;
				MeasuredValue w = ticket_new.Billet.Dimension.Width - ticket_new.Billet.Wane.Bottom;
				ticket_new.Billet.Dimension = new SquareDimension(l, w);
				MeasuredValue zero = new MeasuredValue(0, MeasureSystem.Millimeter);
				SheetWane swane = new SheetWane(ticket_new.Billet.Wane.Top, zero, zero, ticket_new.Billet.Wane.Right);
				ticket_new.Billet.Wane = swane;
			}
			_stripe = new Stripe(ticket_new);
			blockNumber = 0;
			cut_seq = 1;
			_acuts.Clear();

			WriteCuts(_stripe, ref blockNumber, ref cut_seq, builder);

			_doc._details.Clear();
			_doc._scraps.Clear();
			_doc._cuts.Clear();
			_doc.CurrentACut = null;
			_step = 0;

			// DocStripe reads _acuts[0], so the ticket must yield at least one cut.
			// NextStep(false) shows step 0 without printing.
			DocStripe();
			NextStep(false);

			if (Properties.Settings.Default.CutPackages)
				numberOfLabels.Value = _doc.Amount;
			else
				// для Amount не равном пачкам, по умолчанию печатать не по 0
				numberOfLabels.Value = 1;
		}

		/// <summary>
		/// Reuses _acuts and their remaining pieces for the next sheet of the same group. Only the
		/// counters and the document state are reset, so fence swaps made on earlier sheets stay.
		/// </summary>
		private void ReStartParam()
		{
			blockNumber = 0;
			cut_seq = 1;
			_doc._details.Clear();
			_doc._scraps.Clear();
			_doc._cuts.Clear();
			_doc.CurrentACut = null;
			_step = 0;

			NextStep(false);
		}

		List<ACut> FillAcuts(Stripe stripe, int blockNum, ref int cut_seq, bool findDetail)
		{
			List<ACut> acuts = new List<ACut>();

			for (int i = 0; i < stripe._cuts.Count; i++)
			{
				CuttingLine cut = stripe._cuts[i];

				// min and max are the smaller and larger of the cut's two distances, whatever
				// their order.
				MeasuredValue min = cut.D0 < cut.D1 ? cut.D0 : cut.D1;
				MeasuredValue max = cut.D0 > cut.D1 ? cut.D0 : cut.D1;

				// соотношение длины реза и его отрезка
				double ratio = (double)(cut.Length / cut.Extent);

				MeasuredValue wwidth = new MeasuredValue(Properties.Settings.Default.AltendorfRipFence, MeasureSystem.Millimeter);

				bool ripRangeOk = min >= _rfMin && min <= _rfMax;
				bool xcutRangeOk = max >= _cfMin && max <= _cfMax;


				// The rip fence is used when D0 fits under the rip fence limit and the cut is long
				// relative to its extent, or when D0 is well below D1 and min is in rip range.
				// Example with wwRatio 0.5: D0=300 and D1=1200 gives 300 < 600, so the fences
				// become min=300 and max+GAP.
				if (cut.D0 <= wwidth && (ratio >= _narrowRatio || (cut.D0 < cut.D1 * _wwRatio && min >= _rfMin && min <= _rfMax)))
				{
					// Если резы узкой 
					if (cut.D0 < cut.D1 * _wwRatio)
					{
						ACut ac = new ACut(cut, blockNum, cut_seq, min, max + ACut.GAP, true);
						acuts.Add(ac);
					}
					else
					{
						ACut ac = new ACut(cut, blockNum, cut_seq, cut.D0, cut.D1 + ACut.GAP, true);
						acuts.Add(ac);
					}
				}
				else
				{
					// Otherwise the crosscut fence is preferred when max fits its range, and the
					// rip fence is the fallback. The crosscut case passes D1+GAP first and D0
					// second with the flag false.
					if (max >= _cfMin && max <= _cfMax)
					{
						ACut ac = new ACut(cut, blockNum, cut_seq, cut.D1 + ACut.GAP, cut.D0, false);
						acuts.Add(ac);
					}
					else if (min >= _rfMin && min <= _rfMax)
					{
						ACut ac = new ACut(cut, blockNum, cut_seq, cut.D0, cut.D1 + ACut.GAP, true);
						acuts.Add(ac);
					}
					else
					{
						// When no fence can reach, the whole ticket set-up stops, and so does
						// StartParam.
						throw new ApplicationException(
							String.Format("Can't export! Fence position is out of range \r\n\t\t\t\t\t\t\t\t\t\t(rip_fence = {0} , crosscut_fence = {1}. \r\n\t\t\t\t\t\t\t\t\t\tGeneration of files aborted!",
							min, max
						));
					}
				}
				// Counts every cut. Because the counter is passed by ref, numbering continues
				// through recursive calls.
				cut_seq++;
			}

			return acuts;
		}

		/// <summary>
		/// Depth-first: a stripe's own cuts come first, then its children from last to first, each
		/// child taking the next block number. For a root with children A and B, the root gets
		/// block 0, B gets 1 and A gets 2, if B has no children.
		/// </summary>
		void WriteCuts(Stripe stripe, ref int blockNumber, ref int cut_seq, StringBuilder builder)
		{
			List<ACut> acuts = FillAcuts(stripe, blockNumber, ref cut_seq, true);

			for (int i = 0; i < acuts.Count; i++)
			{
				acuts[i]._stripe = stripe;
				_acuts.Add(acuts[i]);
			}
			for (int i = stripe._childs.Count - 1; i >= 0; i--)
			{
				blockNumber++;
				WriteCuts(stripe._childs[i], ref blockNumber, ref cut_seq, builder);
			}
		}

		void OnNext(object sender, EventArgs e)
		{
			NextStep(true);
		}

		/// <summary>
		/// Builds a copy of each cut's stripe. When the previous cut lay on the same stripe, the
		/// copy is shrunk to start at that cut. For example, X=0 and Length=2000 after a vertical
		/// cut at StartX=600 give X=600 and Length=1400. Each copy starts from the full stripe, so
		/// only the immediately preceding cut is applied.
		/// </summary>
		public void DocStripe()
		{
			Stripe block = _acuts[0]._stripe;
			Stripe stripedoc = new Stripe(block, block.X, block.Y, block.Length, block.Width);
			_acuts[0]._stripedoc = stripedoc;

			for (int i = 1; i < _acuts.Count; i++)
			{
				block = _acuts[i]._stripe;
				stripedoc = new Stripe(block, block.X, block.Y, block.Length, block.Width);

				if (_acuts[i]._stripe == _acuts[i - 1]._stripe)
				{
					CuttingLine _curcut = _acuts[i - 1]._cut;
					if (_curcut.IsVertical)
					{
						stripedoc.Length = stripedoc.Length - (_curcut.StartX - stripedoc.X);
						stripedoc.X = _curcut.StartX;
					}
					else
					{
						stripedoc.Width = stripedoc.Width - (_curcut.StartY - stripedoc.Y);
						stripedoc.Y = _curcut.StartY;
					}
				}
				_acuts[i]._stripedoc = stripedoc;
			}
		}

		void ToStep(bool print)
		{
			CurrentTicketPane.Invalidate();
			OverTicketPane.Invalidate();

			if (!print)
				return;
			// Printing only happens for a cut that exists. A step past the end prints nothing.
			if (_step >= _acuts.Count)
				return;

			PrintingLabel pl = new PrintingLabel();
			CuttingLine cut = _acuts[_step]._cut;

			// Each copy prints every detail label of the cut and its scrap label, each kind gated
			// by its own setting.
			int num = (int)numberOfLabels.Value;
			if (num < 1)
				num = 1;

			for (int i = 0; i < num; i++)
			{
				for (int j = 0; j < cut._details.Count; j++)
				{
					if (Properties.Settings.Default.PrintLabels)
					{
						pl.PrintDetail(cut._details[j], _map, _labelDetail, _operation);
					}
				}
				if (cut._scrap != null)
				{
					if (Properties.Settings.Default.PrintScrapsLabels)
					{
						pl.PrintScrap(cut._scrap, GetScrapN(cut._scrap), _map, _labelScrap, _operation);
					}
				}
			}
		}

		void SetFences(ACut currentACut)
		{
			txtRipFence.Text = currentACut.RipFense.ToMillimeter.ToString();
			txtCrosscutFence.Text = currentACut.CrossFense.ToMillimeter.ToString();
			// Red marks the fence that is in charge for this cut, and blue marks the other fence.
			if (currentACut.ripFence)
			{
				txtRipFence.ForeColor = Color.Red;
				txtCrosscutFence.ForeColor = Color.Blue;
				labelRipFence.ForeColor = Color.Red;
				labelCrosscutFence.ForeColor = Color.Blue;
			}
			else
			{
				txtRipFence.ForeColor = Color.Blue;
				txtCrosscutFence.ForeColor = Color.Red;
				labelRipFence.ForeColor = Color.Blue;
				labelCrosscutFence.ForeColor = Color.Red;
			}
		}

		void NextStep(bool realStep)
		{
			// Labels belong to the cut just finished, so they print before _step advances.
			ToStep(realStep);
			if (realStep)
			{
				_step++;
			}

			if (_step < _acuts.Count)
			{
				CurrentTicketPane._stripe = _acuts[_step]._stripedoc;
				CurrentTicketPane._stripeRotated = false;
				// A vertical cut shows its piece rotated.
				if (_acuts[_step]._cut.IsVertical)
				{
					CurrentTicketPane._stripeRotated = true;
				}

				_doc.SetCurrentACut(_acuts[_step], false);

				SetFences(_acuts[_step]);
			}
			else // Циклы - если _stp >= _c.Count, то переходим к след. блоку или документу
			{
				// With packages, the last map is the one numbered TicketGroupsCount. Reaching it
				// leaves _step at the end, and ChangeBtnText then disables Next.
				if (Properties.Settings.Default.CutPackages)
				{
					int l = (int)_doc.Ticket.Operation.InfoDocument.TicketGroupsCount;
					if (_doc.MapNumber != l)
					{
						NextDoc();
					}
				}
				else
				{
					// Without packages, each sheet of the group repeats the same cuts until
					// _numberInGroup reaches _amount. Only then does the next document load. The
					// last map count is AllTicketsCount, or TicketGroupsCount when MapsViewSplit
					// is off.
					if (_doc._numberInGroup < _doc._amount)
					{
						//Перебираются все н/массовые резы
						_doc._numberInGroup++;
						_doc.TitleSheetFromSheets();
						ReStartParam();
					}
					else
					{
						int l = _doc.Ticket.Operation.InfoDocument.AllTicketsCount;
						if (!Properties.Settings.Default.MapsViewSplit)
							l = (int)_doc.Ticket.Operation.InfoDocument.TicketGroupsCount;
						if ((_doc.MapNumber != l) || (_doc._numberInGroup != _doc._amount))
						{
							NextDoc();
						}
					}
				}
			}
			ChangeBtnText();
			CurrentTicketPane.Invalidate();
			OverTicketPane.Invalidate();
		}

		void PrevStep()
		{
			if (_step > 0)
			{
				_step--;
				// Pulls _step back into range when it was left past the end.
				if (_step >= _acuts.Count)
					_step = _acuts.Count - 1;

				SetFences(_acuts[_step]);

				CurrentTicketPane._stripe = _acuts[_step]._stripedoc;
				CurrentTicketPane._stripeRotated = false;
				if (_acuts[_step]._cut.IsVertical)
				{
					CurrentTicketPane._stripeRotated = true;
				}

				_doc.SetCurrentACut(_acuts[_step], true);
				ToStep(false);

				ChangeBtnText();
			}
			else // Циклы
			{
				if (Properties.Settings.Default.CutPackages)
				{
					PrevDoc();
				}
				else
				{
					// Stepping back to a previous sheet restarts it at its first cut, not its
					// last.
					if (_doc._numberInGroup > 1)
					{
						//Перебираются all н/массовые резы
						_doc._numberInGroup--;
						_doc.TitleSheetFromSheets();
						ReStartParam();
					}
					else
					{
						PrevDoc();
					}
				}
				ChangeBtnText();
			}
		}

		void ChangeBtnText()
		{
			// Next is disabled only on the last map and the last sheet of its group.
			if (_step >= _acuts.Count)
			{
				btnNext.Text = Properties.Strings.NextMap;
				btnNext.Image = Properties.Resources.next;
				int m = _doc.Ticket.Operation.InfoDocument.AllTicketsCount;
				if (!Properties.Settings.Default.MapsViewSplit)
					m = (int)_doc.Ticket.Operation.InfoDocument.TicketGroupsCount;
				if (_doc.MapNumber == m && _doc._numberInGroup == _doc._amount)
				{
					btnNext.Enabled = false;
				}
			}
			else
			{
				btnNext.Text = Properties.Strings.NextCut;
				btnNext.Image = Properties.Resources.cut;
				if (!btnNext.Enabled)
				{
					btnNext.Enabled = true;
				}

			}

			// Back is disabled only at step 0 of map 1.
			if (_step == 0)
			{
				btnBack.Text = Properties.Strings.PreviousMap;
				if (_doc.MapNumber == 1)
				{
					btnBack.Enabled = false;
				}
			}
			else
			{
				btnBack.Text = Properties.Strings.PreviousCut;
				if (!btnBack.Enabled)
				{
					btnBack.Enabled = true;
				}
			}
		}

		int GetScrapN(Scrap scrap)
		{
			int n = 0;
			for (int i = 0; i < _doc.Ticket.ScrapList.Count; i++)
			{
				// Counts the usable offcuts up to this one (using ==), as the map numbers them,
				// and falls back to 1 when the scrap is not found.
				if (_doc.Ticket.ScrapList[i].Usable)
					n++;
				// Example: for a ScrapList of usable, unusable, usable-target, the result is 2. An
				// unusable scrap gets the count of usable scraps before it.
				if (_doc.Ticket.ScrapList[i] == scrap)
					return n;
			}
			return 1;
		}

		void OnBack(object sender, EventArgs e)
		{
			PrevStep();
		}

		/// <summary>
		/// Swaps the two fence values and the flag of the current cut only. The change lives in the
		/// ACut, so moving back and forth keeps it until StartParam rebuilds the list.
		/// </summary>
		void OnChangeFence(object sender, EventArgs e)
		{
			if (_step >= _acuts.Count)
				return;
			_acuts[_step].ripFence = !_acuts[_step].ripFence;
			MeasuredValue temp = _acuts[_step].RipFense;
			_acuts[_step].RipFense = _acuts[_step].CrossFense;
			_acuts[_step].CrossFense = temp;
			SetFences(_acuts[_step]);
			CurrentTicketPane.Invalidate();
		}

	}
}
