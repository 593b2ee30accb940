namespace CyteRel.Plugins.Furniture.MaterialEditor
{
	/// <summary>
	/// An item of the editor's unit lists (written from its uses): the unit's text, shown, and its code
	/// (MeasureUnits index), stored in the material or operation.
	/// </summary>
	public class MeasureType
	{
		public readonly string _text;
		public readonly int _code;

		public MeasureType(string text, int code)
		{
			_text = text;
			_code = code;
		}

		public override string ToString()
		{
			return _text;
		}
	}
}
