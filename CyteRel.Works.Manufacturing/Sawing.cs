using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using CyteRel.PDM;
using CyteRel.Works.Core.Measures;

namespace CyteRel.Works.Manufacturing
{
	/// <summary>An operation of a manufacturing task (sawing, edging, drilling).</summary>
	public interface ITechnologicalOperation
	{
	}

	/// <summary>A document that is read from and kept in a stream.</summary>
	public interface IPersistent
	{
		void Load(Stream stream);
	}

	/// <summary>Blade and allowance of one direction of cutting.</summary>
	public class CutRegime
	{
		public double BladeThickness;
		public MeasuredValue Allowance = new MeasuredValue(0, MeasureSystem.Millimeter);
	}

	/// <summary>How a task is to be sawn: the along (direct) and across cuts.</summary>
	public class SawingRegime
	{
		public CutRegime DirectCut = new CutRegime();
		public CutRegime CrossCut = new CutRegime();
	}

	/// <summary>The saw a task is made for: its blade widths in millimetres.</summary>
	public class SawMachine
	{
		public double CutBladeWidth;
		public double CrosscutBladeWidth;
	}

	/// <summary>A line of the parts schedule: a part number and how many are ordered.</summary>
	public class DetailSchedule
	{
		public uint Number;
		public uint Quantity;
	}

	/// <summary>The parts schedule of a sawing operation.</summary>
	public class DetailScheduleTable
	{
		private readonly List<DetailSchedule> _items = new List<DetailSchedule>();

		public void Add(DetailSchedule item)
		{
			_items.Add(item);
		}

		/// <summary>The schedule line of the part's number, or null when it has none.</summary>
		public DetailSchedule FindSchedule(CuttingDetail detail)
		{
			return _items.Find(s => s.Number == detail.Number);
		}
	}

	/// <summary>The cutting result of a sawing operation: its maps in groups.</summary>
	public interface ISawingInfoDoc
	{
		uint TicketGroupsCount { get; }
		uint TicketsInGroup(uint group);
		int AllTicketsCount { get; }
		CuttingTicket GetGroupTicket(uint group, uint index);
		CuttingTicket GetFirstTicket(uint group);
		/// <summary>Orders the groups: key 1 by use of material, 2 by number of maps; order 1 down, else up.</summary>
		void SortResult(int key, int order);
	}

	/// <summary>Cutting boards into parts by maps.</summary>
	[Guid("6C1E7C4A-2F4B-4C7E-9A3D-5B8E0F1A2D33")]
	public interface ISawing : ITechnologicalOperation
	{
		string TaskName { get; }
		string TaskComment { get; }
		uint TaskNumber { get; }
		ISheetBillet Billet { get; }
		void SetBilletFromCashe();
		SawingRegime Regime { get; }
		SawMachine Machine { get; }
		ISawingInfoDoc InfoDocument { get; }
		IEdgeCoveringSchema EdgeCovering { get; }
		DetailScheduleTable DetailSchedule { get; }
		List<CuttingTicket> GetTicketGroup(uint group);
		uint BeginTicketGroup();
		void AddTicket(CuttingTicket ticket, uint group);
		void RemoveTicket(CuttingTicket ticket);
		void ClearTickets();
	}
}
