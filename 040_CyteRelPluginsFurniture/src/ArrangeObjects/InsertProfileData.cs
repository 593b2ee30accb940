using System;
using System.IO;

using drarebex;

namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
	/// <summary>
	/// описывает данные вставления профиля
	/// </summary>
  public class InsertProfileData : InsertShelfData
	{
		public const string defINIFileNameHor = "InsertProfileHor.ini";
		public const string defINIFileNameVert = "InsertProfileVert.ini";
		
		/// <summary>
		/// смещение сверху
		/// </summary>
		public double m_offsetTop,
		///смещение снизу
			m_offsetBottom;
		/// <summary>
		/// путь вставления (вертикальный/горизонтальный)
		/// </summary>
		public int m_profPathOrientation;
		/// <summary>
		/// направление смещения по глубине
		/// </summary>
		public int m_directionOffsetDeeping;
		/// <summary>
		/// направление смещения по высоте
		/// </summary>
		public int m_directionOffsetVertical;
		/// <summary>
		/// направление смещения по ширине
		/// </summary>
		public int m_directionOffsetWidth;
		/// <summary>
		/// минимальная длина
		/// </summary>
		public double m_minLength;

		public int m_rotate;
		/// <summary>
		/// путь вставления (вертикальный/горизонтальный)
		/// </summary>
		public int ProfPathOrientation
		{
			get { return m_profPathOrientation; }
			set { m_profPathOrientation= value; }
		}

		/// <summary>
		/// смещение сверху
		/// </summary>
		public virtual double OffsetTop
		{
			get { return m_offsetTop; }
			set { m_offsetTop= value; }
		}

		/// <summary>
		/// смещение снизу
		/// </summary>
		public virtual double OffsetBottom
		{
			get { return m_offsetBottom; }
			set { m_offsetBottom= value; }
		}

		/// <summary>
		/// направление смещения по глубине
		/// </summary>
		public virtual int DirectionOffsetDeeping
		{
			get { return m_directionOffsetDeeping; }
			set { m_directionOffsetDeeping= value; }
		}

		/// <summary>
		/// направление смещения по высоте
		/// </summary>
		public virtual int DirectionOffsetVertical
		{
			get { return m_directionOffsetVertical; }
			set { m_directionOffsetVertical= value; }
		}

		/// <summary>
		/// направление смещения по ширине
		/// </summary>
		public virtual int DirectionOffsetWidth
		{
			get { return m_directionOffsetWidth; }
			set { m_directionOffsetWidth= value; }
		}

		/// <summary>
		/// минимальная длина
		/// </summary>
		public virtual double MinLength
		{
			get { return m_minLength; }
			// Values below stepRound are ignored, so the minimum length never drops under one
			// rounding step.
			set { if( value>= stepRound) m_minLength= value; }
		}

		/// <summary>
		/// направление угла
		/// </summary>
		public virtual int Rotate
		{
			get { return m_rotate; }
			// Invalid angle codes are ignored and the previous value stays.
			set { if( RotateAngleType.valid( value) ) m_rotate= value; }
		} // Rotate

		#region Constructor

		/// <summary>
		/// create with default
		/// </summary>
		public InsertProfileData()
			:base()
		{
			// All fields start from defaults so a later read or copy can override only what it
			// holds.
			setDefault();
		}

		public InsertProfileData(int orient) : this()
		{
			ProfPathOrientation = orient;
			INIFileByOrientation();
		}

		/// <summary>
		/// create by copy
		/// </summary>
    public InsertProfileData( InsertProfileData src )
      : base()
		        {
			copy( src);
			// The file name follows the copied orientation, not the source's file name.
			INIFileByOrientation();
		} // InsertProfileData( copy)

		#endregion

		#region override

		/// <summary>
		/// set default value
		/// </summary>
		public override void setDefault()
		{
			base.setDefault();
			m_offsetTop= 0;
			m_offsetBottom= 0;
			// The default orientation 3 maps to the horizontal settings file.
			m_profPathOrientation= 3;
			m_directionOffsetDeeping= 5;
			m_directionOffsetVertical= 2;
			m_directionOffsetWidth= 8;
			m_minLength= stepRound;
			m_rotate = 1;
			
		} // setDefault

		/// <summary>
		/// copy source
		/// </summary>
    public virtual void copy( InsertProfileData src )
    {
			base.copy( src);
			m_offsetTop= src.m_offsetTop;
			m_offsetBottom= src.m_offsetBottom;
			m_profPathOrientation= src.m_profPathOrientation;
			m_directionOffsetDeeping= src.m_directionOffsetDeeping;
			m_directionOffsetVertical= src.m_directionOffsetVertical;
			m_directionOffsetWidth= src.m_directionOffsetWidth;
			m_minLength= src.m_minLength;
			m_rotate= src.m_rotate;
		} // copy

		/// <summary>
		/// read data from stream
		/// </summary>
    protected internal override void readStream( StreamReader tr )
    {
			// Fields are read line by line after the base data, in exactly the order writeStream
			// writes them; changing either order breaks stored files.
			base.readStream( tr);
			m_offsetTop= DigitalParser.ParseDouble( tr.ReadLine());
			m_offsetBottom= DigitalParser.ParseDouble( tr.ReadLine());
			m_profPathOrientation= DigitalParser.ParseInt( tr.ReadLine());
			m_directionOffsetDeeping= DigitalParser.ParseInt( tr.ReadLine());
			m_directionOffsetVertical= DigitalParser.ParseInt( tr.ReadLine());
			m_directionOffsetWidth= DigitalParser.ParseInt( tr.ReadLine());
			m_minLength= DigitalParser.ParseDouble( tr.ReadLine());
			m_rotate= DigitalParser.ParseInt( tr.ReadLine());
		} // readStream

		/// <summary>
		/// write data to stream
		/// </summary>
    protected internal override void writeStream( StreamWriter tw )
    {
			base.writeStream( tw);
			// Doubles are written with ToString under the current culture, so reading back relies
			// on DigitalParser accepting that format.
			tw.WriteLine( m_offsetTop.ToString() );
			tw.WriteLine( m_offsetBottom.ToString() );
			tw.WriteLine( Convert.ToString( m_profPathOrientation ) );
			tw.WriteLine( Convert.ToString( m_directionOffsetDeeping ) );
			tw.WriteLine( Convert.ToString( m_directionOffsetVertical) );
			tw.WriteLine( Convert.ToString( m_directionOffsetWidth) );
			tw.WriteLine( m_minLength.ToString() );
			tw.WriteLine( Convert.ToString( m_rotate));
		} // writeStream

		#endregion

		/// <summary>
		/// установить ини файл
		/// </summary>
		protected internal virtual void INIFileByOrientation()
		{
			// Only orientation 1 uses the vertical settings file; every other value uses the
			// horizontal one.
			switch( ProfPathOrientation ) {
				case 1:
					INIFileName= defINIFileNameVert;
					break;
				default:
					INIFileName= defINIFileNameHor;
					break;
			}
		}


} // InsertProfileData
}
