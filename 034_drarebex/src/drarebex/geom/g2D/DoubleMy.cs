namespace drarebex.geom.g2D
{
	/// <summary>
	/// ÐеаÐ»Ð¸Ð·Ð°ÑиÑ ÑÑÑкÑÑÑÑ, иÐ¼ÐµÑÑей Ð¾Ð´Ð½Ñ Ð»Ð¸ÑÑÑ ÑÑелÐºÐ°
	/// </summary>
	public class DoubleMy
	{
		/// <summary>
		/// ÐеÑеменÐ½Ñе ÑÐ»ÐµÐ½Ñ
		/// </summary>
		private double value_Renamed;
		
		/// <summary>
		/// Ð¾Ð½ÑÑÑÑÐºÑоÑÑ Ð¿Ð¾ ÑмолÑаниÑ
		/// </summary>
		public DoubleMy()
		{
		}
		
		/// <summary>
		/// Ð¾Ð½ÑÑÑÑÐºÑоÑÑ Ñ Ð´ÐµÐ¹ÑÑÐ²Ð¸ÐµÐ¼
		/// </summary>
		/// <param name="Value">иниÑиалиÐ·Ð¸ÑÑемÐ¾Ðµ ÑиÑло</param>
		public DoubleMy(double Value)
		{
			// Holds a single double that can be reset through ReInit; the parameterless
			// constructor leaves it at 0.
			this.value_Renamed = Value;
		}
		
		/// <summary>
		/// ÐеиниÑиалиÐ·Ð°ÑÐ¾Ñ
		/// </summary>
		/// <param name="Value">иниÑиалиÐ·Ð¸ÑÑемÐ¾Ðµ ÑиÑло</param>
		public virtual void  ReInit(double Value)
		{
			this.value_Renamed=Value;
		}
		
		/// <summary>
		/// ÐовеÑÑÐ°ÐµÑ Ð·Ð½Ð°Ñение Ñ Ðº оÑÑÐ°Ñка
		/// </summary>
		/// <returns>Ð¸Ð½Ð°Ñение Ñиа</returns>
		public virtual double Value(){
			return value_Renamed;
		}
	}
}
