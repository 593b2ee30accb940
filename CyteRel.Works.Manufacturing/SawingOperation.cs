using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using CyteRel.PDM;
using CyteRel.Works.Core.Measures;

namespace CyteRel.Works.Manufacturing
{
	/// <summary>
	/// A sawing operation of a task, with the document of its cutting result. The document is
	/// an XML file of the form
	/// <code>
	/// &lt;document document-class="sawing" document-id="GUID"&gt;
	///   &lt;operation&gt;GUID&lt;/operation&gt;
	///   &lt;task number="12" name="..." comment="..."/&gt;
	///   &lt;machine cut-blade="4.4" crosscut-blade="4.4"/&gt;               (or &lt;regime direct-blade= cross-blade= allowance=/&gt;)
	///   &lt;billet material="..." length="2800" width="2070"&gt;&lt;wane top= left= bottom= right=/&gt;&lt;/billet&gt;
	///   &lt;edges&gt;&lt;edge alias="1" material="..."/&gt;&lt;/edges&gt;
	///   &lt;schedule&gt;&lt;item number="1" quantity="4"/&gt;&lt;/schedule&gt;
	///   &lt;ticket group="0" style="Standard" length= width=&gt;
	///     &lt;detail number= name= code= length= width= x= y= rotated= edge-len= edge-hig=/&gt;
	///     &lt;scrap x= y= length= width= usable= comment=/&gt;
	///     &lt;cut x1= y1= x2= y2= width=/&gt;
	///   &lt;/ticket&gt;
	/// &lt;/document&gt;
	/// </code>
	/// Sizes are millimetres, from the corner of the board less its wane.
	/// </summary>
	public class SawingOperation : ISawing, ISawingInfoDoc, IPersistent
	{
		/// <summary>The board of the last operation read; a document without a board uses it.</summary>
		private static ISheetBillet _billetCache;

		private readonly Guid _documentId;
		private readonly List<List<CuttingTicket>> _groups = new List<List<CuttingTicket>>();
		private readonly EdgeCoveringSchema _edges = new EdgeCoveringSchema();
		private readonly DetailScheduleTable _schedule = new DetailScheduleTable();
		private ISheetBillet _billet;
		private SawingRegime _regime;
		private SawMachine _machine;
		private string _taskName = string.Empty;
		private string _taskComment = string.Empty;
		private uint _taskNumber;

		public SawingOperation(Guid documentId)
		{
			_documentId = documentId;
		}

		public Guid DocumentId { get { return _documentId; } }
		public string TaskName { get { return _taskName; } }
		public string TaskComment { get { return _taskComment; } }
		public uint TaskNumber { get { return _taskNumber; } }
		public ISheetBillet Billet { get { return _billet; } }
		public SawingRegime Regime { get { return _regime; } }
		public SawMachine Machine { get { return _machine; } }
		public ISawingInfoDoc InfoDocument { get { return this; } }
		public IEdgeCoveringSchema EdgeCovering { get { return _edges; } }
		public DetailScheduleTable DetailSchedule { get { return _schedule; } }

		public void SetBilletFromCashe()
		{
			_billet = _billetCache;
		}

		#region groups of maps

		public uint TicketGroupsCount { get { return (uint)_groups.Count; } }

		public uint TicketsInGroup(uint group)
		{
			return (uint)_groups[(int)group].Count;
		}

		public int AllTicketsCount
		{
			get
			{
				int n = 0;
				foreach (List<CuttingTicket> g in _groups)
					n += g.Count;
				return n;
			}
		}

		public CuttingTicket GetGroupTicket(uint group, uint index)
		{
			return _groups[(int)group][(int)index];
		}

		public CuttingTicket GetFirstTicket(uint group)
		{
			return GetGroupTicket(group, 0);
		}

		public List<CuttingTicket> GetTicketGroup(uint group)
		{
			return _groups[(int)group];
		}

		/// <summary>Opens a new, empty group at the end and gives its index.</summary>
		public uint BeginTicketGroup()
		{
			_groups.Add(new List<CuttingTicket>());
			return (uint)(_groups.Count - 1);
		}

		public void AddTicket(CuttingTicket ticket, uint group)
		{
			_groups[(int)group].Add(ticket);
		}

		/// <summary>Takes the map out of its group; a group left empty goes too.</summary>
		public void RemoveTicket(CuttingTicket ticket)
		{
			for (int g = 0; g < _groups.Count; g++)
			{
				if (_groups[g].Remove(ticket))
				{
					if (_groups[g].Count == 0)
						_groups.RemoveAt(g);
					return;
				}
			}
		}

		/// <summary>Forgets the numbers and amounts the maps were last shown and cut under.</summary>
		public void ClearTickets()
		{
			foreach (List<CuttingTicket> g in _groups)
				foreach (CuttingTicket t in g)
				{
					t.MapNumber = 0;
					t.ProgramNumber = 0;
					t.Amount = 1;
				}
		}

		public void SortResult(int key, int order)
		{
			Comparison<List<CuttingTicket>> compare;
			if (key == 1)
				compare = (a, b) => a[0].TotalUsage.CompareTo(b[0].TotalUsage);
			else
				compare = (a, b) => a.Count.CompareTo(b.Count);
			// Insertion keeps groups that compare equal in their order.
			List<List<CuttingTicket>> sorted = new List<List<CuttingTicket>>();
			foreach (List<CuttingTicket> g in _groups)
			{
				int i = sorted.Count;
				while (i > 0 && (order == 1 ? compare(sorted[i - 1], g) < 0 : compare(sorted[i - 1], g) > 0))
					i--;
				sorted.Insert(i, g);
			}
			_groups.Clear();
			_groups.AddRange(sorted);
		}

		#endregion

		#region reading

		private static MeasuredValue Mm(XmlElement e, string name)
		{
			string s = e.GetAttribute(name);
			double v = s.Length == 0 ? 0.0 : double.Parse(s, CultureInfo.InvariantCulture);
			return new MeasuredValue(v, MeasureSystem.Millimeter);
		}

		private static double Number(XmlElement e, string name)
		{
			string s = e.GetAttribute(name);
			return s.Length == 0 ? 0.0 : double.Parse(s, CultureInfo.InvariantCulture);
		}

		/// <summary>Reads the whole document; a value that does not parse ends the read with its exception.</summary>
		public void Load(Stream stream)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(stream);
			XmlElement root = doc.DocumentElement;

			XmlElement task = root["task"];
			if (task != null)
			{
				_taskName = task.GetAttribute("name");
				_taskComment = task.GetAttribute("comment");
				_taskNumber = (uint)Number(task, "number");
			}
			XmlElement machine = root["machine"];
			if (machine != null)
			{
				_machine = new SawMachine();
				_machine.CutBladeWidth = Number(machine, "cut-blade");
				_machine.CrosscutBladeWidth = Number(machine, "crosscut-blade");
			}
			XmlElement regime = root["regime"];
			if (regime != null)
			{
				_regime = new SawingRegime();
				_regime.DirectCut.BladeThickness = Number(regime, "direct-blade");
				_regime.CrossCut.BladeThickness = Number(regime, "cross-blade");
				_regime.DirectCut.Allowance = Mm(regime, "allowance");
			}
			XmlElement billet = root["billet"];
			if (billet != null)
			{
				Material material = new Material(billet.GetAttribute("material"));
				material.Thickness = Mm(billet, "thickness");
				XmlElement w = billet["wane"];
				SheetWane wane = w == null ? new SheetWane(new MeasuredValue(0, MeasureSystem.Millimeter))
					: new SheetWane(Mm(w, "top"), Mm(w, "left"), Mm(w, "bottom"), Mm(w, "right"));
				_billet = new SheetBillet(material, new SquareDimension(Mm(billet, "length"), Mm(billet, "width")), wane);
				_billetCache = _billet;
			}
			foreach (XmlElement e in root.SelectNodes("edges/edge"))
			{
				string name = e.GetAttribute("material");
				_edges.Add(new EdgeAlias(e.GetAttribute("alias"), name.Length == 0 ? null : new Material(name),
					new Material(e.GetAttribute("custom"))));
			}
			foreach (XmlElement e in root.SelectNodes("schedule/item"))
			{
				DetailSchedule item = new DetailSchedule();
				item.Number = (uint)Number(e, "number");
				item.Quantity = (uint)Number(e, "quantity");
				_schedule.Add(item);
			}

			Dictionary<string, uint> groups = new Dictionary<string, uint>();
			foreach (XmlElement t in root.SelectNodes("ticket"))
			{
				string groupKey = t.GetAttribute("group");
				uint group;
				if (!groups.TryGetValue(groupKey, out group))
				{
					group = BeginTicketGroup();
					groups[groupKey] = group;
				}
				AddTicket(ReadTicket(t), group);
			}
		}

		private CuttingTicket ReadTicket(XmlElement t)
		{
			CuttingTicket ticket = new CuttingTicket(this, _billet ?? _billetCache);
			if (t.HasAttribute("style"))
				ticket.PatternStyle = (PatternDisplayStyle)Enum.Parse(typeof(PatternDisplayStyle), t.GetAttribute("style"));
			if (t.HasAttribute("length"))
				ticket._readDimension = new SquareDimension(Mm(t, "length"), Mm(t, "width"));
			double kerf = _machine != null ? _machine.CutBladeWidth : _regime != null ? _regime.DirectCut.BladeThickness : 0;

			foreach (XmlElement e in t.SelectNodes("detail"))
			{
				CuttingDetail d = new CuttingDetail();
				d.Number = (uint)Number(e, "number");
				d.Name = e.GetAttribute("name");
				d.Code = e.GetAttribute("code");
				d.Length = Mm(e, "length");
				d.Width = Mm(e, "width");
				d.OffsetX = Mm(e, "x");
				d.OffsetY = Mm(e, "y");
				d.Rotated = e.GetAttribute("rotated") == "true";
				d.EdgeLen = e.GetAttribute("edge-len");
				d.EdgeHig = e.GetAttribute("edge-hig");
				ticket.AddDetail(d);
			}
			foreach (XmlElement e in t.SelectNodes("scrap"))
			{
				Scrap s = new Scrap();
				s.X = Mm(e, "x");
				s.Y = Mm(e, "y");
				s.Length = Mm(e, "length");
				s.Width = Mm(e, "width");
				s.Usable = e.GetAttribute("usable") == "true";
				s.Comment = e.GetAttribute("comment");
				ticket.ScrapList.Add(s);
			}
			foreach (XmlElement e in t.SelectNodes("cut"))
			{
				MeasuredValue width = e.HasAttribute("width") ? Mm(e, "width") : new MeasuredValue(kerf, MeasureSystem.Millimeter);
				ticket.CuttingList.Add(new CuttingLine(Mm(e, "x1"), Mm(e, "y1"), Mm(e, "x2"), Mm(e, "y2"), width));
			}
			return ticket;
		}

		#endregion
	}
}
