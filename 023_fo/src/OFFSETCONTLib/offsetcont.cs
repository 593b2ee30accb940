namespace OFFSETCONTLib{
	/// <summary>
	/// Collects contours, offsets them within a tick budget, then replays the result through a
	/// callback; Reset clears it for reuse.
	/// </summary>
	public interface IOffset
	{
		void AddContour(IContour pIContour);
		
        // stopTime - Время в тиках которое разрешено работать функции. Если общее время окажется больше, произойдёт аварийный выход.  См. метод Traverse
		void Calculate(double stopTime);
		
		/// <summary>
		/// Replays calculated contours to the callback object; the existing Calculate comment ties
		/// its time limit to this method.
		/// </summary>
		void Traverse(object pDispCallback, double t);
		
		void Reset();
	}

	public interface IContour
	{
		void AddVector(double x, double y);
	}

	/// <summary>
	/// Each resulting contour arrives as ContourStart, its Vector calls, then ContourEnd.
	/// </summary>
	public interface DCallback
	{
		void ContourStart();
		void ContourEnd();
		void Vector(double x, double y);
	}
}
