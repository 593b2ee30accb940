using System;
using System.Globalization;
using System.Windows.Forms;
using CyteRel.Works.Core.Measures;

namespace drarebex.ui
{
	/// <summary>What an editor shows: a value it computes from others, or a plain value typed in.</summary>
	public enum TDVR
	{
		Normal,
		SimpleValue,
	}

	/// <summary>Which values an editor takes: any but zero, or an angle.</summary>
	public enum EV_MODE
	{
		CVR_ALL_VALUES_EXCEPT_ZERO,
		CVR_ANGLE,
	}

	/// <summary>
	/// A text box for one number, which may be typed as an arithmetic expression ("600/2+5").
	/// Lengths are shown and read in millimetres with Precision decimals; the value is read
	/// back when the box is left, and ValueChanged tells of a new value. Initialize sets the
	/// value, the kind of values taken (any but zero, or an angle) and their range; a value
	/// refused goes back to the last one.
	/// </summary>
	public class UnNamedValueEditor : TextBox
	{
		private double _value;
		private int _precision = 2;
		private TDVR _state = TDVR.Normal;
		private bool _refuseZero;
		private double _min = double.MinValue;
		private double _max = double.MaxValue;

		public event EventHandler ValueChanged;

		public int Precision
		{
			get { return _precision; }
			set { _precision = value; Show(); }
		}

		public TDVR State
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>The number shown, in millimetres for a length.</summary>
		public double DoubleValue
		{
			get { Read(); return _value; }
			set { _value = value; Show(); }
		}

		public MeasuredValue Value
		{
			get { return new MeasuredValue(DoubleValue, MeasureSystem.Millimeter); }
			set { DoubleValue = value.ToMillimeter; }
		}

		public void Initialize(MeasuredValue value, EV_MODE mode, MeasuredValue min, MeasuredValue max)
		{
			_refuseZero = mode == EV_MODE.CVR_ALL_VALUES_EXCEPT_ZERO;
			_min = min.ToMillimeter;
			_max = max.ToMillimeter;
			Value = value;
		}

		private void Show()
		{
			Text = Math.Round(_value, _precision).ToString("F" + _precision, CultureInfo.CurrentCulture);
		}

		/// <summary>Takes the typed value when it reads and is allowed; true when the value changed.</summary>
		private bool Read()
		{
			double v = new ArithmeticParser().Parse(Text);
			bool allowed = !double.IsNaN(v) && v >= _min && v <= _max && !(_refuseZero && v == 0);
			if (!allowed || v == _value)
				return false;
			_value = v;
			return true;
		}

		/// <summary>Sets error when the text typed does not read as a value this editor takes.</summary>
		public void Check(ref string error)
		{
			if (Text.Trim().Length == 0)
				return;
			double v = new ArithmeticParser().Parse(Text);
			if (double.IsNaN(v))
				error = "Not a number: " + Text;
			else if (v < _min || v > _max || (_refuseZero && v == 0))
				error = "Value not allowed: " + Text;
		}

		/// <summary>False, with error set, when nothing is typed.</summary>
		public bool CheckEmpty(ref string error)
		{
			if (Text.Trim().Length > 0)
				return true;
			error = "No value";
			return false;
		}

		/// <summary>Takes the typed value; a text that does not read throws.</summary>
		public void Parse()
		{
			if (double.IsNaN(new ArithmeticParser().Parse(Text)))
				throw new FormatException(Text);
			Read();
		}

		protected override void OnLeave(EventArgs e)
		{
			bool changed = Read();
			Show();
			base.OnLeave(e);
			if (changed && ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}
	}
}
