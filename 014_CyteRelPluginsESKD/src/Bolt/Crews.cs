using System.Collections.Generic;

namespace CyteRel.Plugins.ESKD.Bolt
{
	/// <summary>
	/// Собственный класс для табличных данных общий для винтов по ГОСТ 17475-80 (из 12.3.013-2001)
    ///<br>
    ///   Description:
    /// </br>
    ///<br>
    /// </br><value>
    ///<br>d-P6/g(6g) </br>
    ///<br> length k </br>
    ///<br> length f </br>
    ///<br> bD </br>
    ///<br> k </br>
    ///<br> k1 </br>
    ///<br> k2 </br>
    ///<br> bD1 </br>
    ///<br> r1 </br>
    ///<br> r2 </br>
    ///<br> t </br>
    ///<br> l – Для винтов из стали и цветных металлов  </br>
    ///<br> l – Для винтов из стали и цветных металлов – 8-14  </br>
    ///<br> l – Для винтов из стали и цветных металлов – 8-12  </br>
    ///<br> l – Для винтов из стали и цветных металлов – 16-20  </br>
    ///<br> l – Для винтов из стали и цветных металлов – 16-20 </br>
    ///<br> l – Для винтов из стали и цветных металлов –25-50 </br>
    ///<br> l – Для винтов из стали и цветных металлов –55-80  </br>
    ///<br> l– Для винтов из пластмасс  </br>
    ///<br> l – Для винтов из пластмасс – 8-14  </br>
    ///<br> l – Для винтов из пластмасс – 8-12  </br>
    ///<br> l – Для винтов из пластмасс – 16-20 </br>
    ///<br> l – Для винтов из пластмасс – 16-20  </br>
    ///<br> l – Для винтов из пластмасс – 25-50  </br>
    ///<br> l – Для винтов из пластмасс – 55-80  </br>
    ///<br> b </br>
    ///<br> h-C </br>
    ///<br> h-SC </br>
    ///<br> h-SH </br>
    ///<br> h-H </br>
    ///<br> penetration max </br>
    ///<br> penetration min</br> 
    ///<br> </br> 
    ///<br> </br> 
    ///<br>ISO _      ГОСТ 1145-80, 1144-80, 1146-80 </br>   
    /// </summary>
	internal class GeneralOrderScrew
	{
		//****** числовые аргументы ******
		/// <value>d-P6/g(6g)</value>
		internal float d;
		/// <value>carvingFirst – Для винтов из стали и цветных металлов-1</value>
		internal float carvingFirst;
		/// <value>carvingSecond -- Для винтов из стали и цветных металлов-2 </value>
		internal float carvingSecond;
		/// <value>bD  </value>
		internal float bD;
		/// <value>k  </value>
		internal float k;
		/// <value>k1  </value>
		internal float k1;
		/// <value>k2  </value>
		internal float k2;
		/// <value>bD1  </value>
		internal float bD1;
		/// <value>r1  </value>
		internal float r1;
		/// <value>r2  </value>
		internal float r2;
		/// <value>t  </value>
		internal float t;
		/// <value> l – Для винтов из стали и цветных металлов  </value>
		internal float lMinC;
		/// <value> l – Для винтов из стали и цветных металлов – 8-14  </value>
		internal float lMaxC;
		/// <value> l – Для винтов из стали и цветных металлов – 8-12  </value>
		internal float lMinSC;
		/// <value> l – Для винтов из стали и цветных металлов – 16-20  </value>
		internal float lMaxSC;
		/// <value> l – Для винтов из стали и цветных металлов – 16-20  </value>
		internal float lMinSH;
		/// <value> l – Для винтов из стали и цветных металлов – 25-50  </value>
		internal float lMaxSH;
		/// <value> l – Для винтов из стали и цветных металлов – 55-80  </value>
		internal float lMinH;
		/// <value> l – Для винтов из пластмасс  </value>
		internal float lMaxH;		
		/// <value> l – Для винтов из пластмасс  </value>
		internal List<float> lC = new List<float>();
		/// <value> l – Для винтов из пластмасс – 8-14  </value>
		internal List<float> lSC = new List<float>();
		/// <value> l – Для винтов из пластмасс – 16-20  </value>
		internal List<float>	lSH = new List<float>();
		/// <value> l – Для винтов из пластмасс – 25-50  </value>
		internal List<float>	lH = new List<float>();
		/// <value> b  </value>
		internal float b;
		/// <value> h-C  </value>
		internal float hC;
		/// <value> h-SC  </value>
		internal float hSC;
		/// <value> h-SH  </value>
		internal float hSH;
		/// <value> h-H  </value>
		internal float hH;
		/// <value> penetration max  </value>
		internal float pMax;
		/// <value> penetration min  </value>
		internal float pMin;		

		/// <summary>
		/// Конструктор класса
		/// </summary>
		/// <param name="data"> Числовые аргументы </param>
		public GeneralOrderScrew(float[] data)
		{
			// The constructor reads data by position, so the array needs at least 26 values in
			// this order: d, the two carving values, bD, k, k1, k2, bD1, r1, r2, t, four min/max
			// length pairs, b, four h values, pMax and pMin. A shorter array throws
			// IndexOutOfRangeException. A longer one is accepted and the extra values are ignored.
			d = data[0];
			carvingFirst = data[1];
			carvingSecond = data[2];
			bD = data[3];
			k = data[4];
			k1 = data[5];
			k2 = data[6];
			bD1 = data[7];
			r1 = data[8];
			r2 = data[9];
			t = data[10];
			// These four min/max pairs are bounds, not lengths. Screw1Data turns each pair into
			// the lC, lSC, lSH and lH lists by keeping the catalogue lengths that lie between the
			// bounds.
			lMinC = data[11];
			lMaxC = data[12];
			lMinSC = data[13];
			lMaxSC = data[14];
			lMinSH = data[15];
			lMaxSH = data[16];
			lMinH = data[17];
			lMaxH = data[18];
			// Index 19 comes straight after the last length bound. If a value is inserted before
			// it, every field from b to pMin shifts by one.
			b = data[19];
			hC = data[20];
			hSC = data[21];
			hSH = data[22];
			hH = data[23];
			pMax = data[24];
			pMin = data[25];
		}		
    }
   /// <summary>
   /// Собственный класс для табличный данных для винтов цилиндрическая головка, #D+#d1+#k+#s+#h +#h1 + #t  #Lmin-#Lmax (из 12.3.013-2001)
    ///<br>
    ///   Description:
    /// </br>
    ///<br>
    /// </br><value>
    ///<br>d-P6/g(6g) </br>
    ///<br>d1 </br>
    ///<br> k </br>
    ///<br> s </br>
    ///<br> h </br>
    ///<br> h1 </br>
    ///<br> carving </br>
    ///<br> lMin </br>
    ///<br> lMax </br>
    ///<br> penetration max </br>
    ///<br> penetration min </br>
    ///<br>   d2   </br>
    ///<br>   d3   </br>
    ///<br> </br> </value>
    ///<br>ISO   ГОСТ 11644   </br>
    /// </summary>
	internal class CylinderHexahedronHoleScrew
	{
		//****** числовые аргументы ******
		/// <value>d-P6/g(6g)</value>
		internal float d;
		/// <value>d1</value>
		internal float d1;
		/// <value>k</value>
		internal float k;
		/// <value>s</value>
		internal float s;
		/// <value>h</value>
		internal float h;
		/// <value> h1 </value>
		internal float h1;
		/// <value> carving  </value>
		internal float carving;
		/// <value> l - Min  </value>
		internal float lMin;
		/// <value> l - Max  </value>
		internal float lMax;
		/// <value> penetration max  </value>
		internal float pMax;
		/// <value> penetration min </value>
		internal float pMin;	
		/// <value> d2 </value>
		internal float d2;	
		/// <value> d3 </value>
		internal float d3;

	    /// <value> list valide length</value>
		internal List<float>	list = new List<float>();

	    /// <summary>
	    /// Конструктор класса
	    /// </summary>
	    /// <param name="data"> Числовые аргументы </param>
		public CylinderHexahedronHoleScrew(float[] data)
		{
			// The constructor needs at least 13 values. Elements 11 and 12 go to d2 and d3, which
			// the field list declares after pMin. Table rows must follow this order, not the order
			// of the fields.
			d = data[0];
			d1 = data[1];
			k = data[2];
			s = data[3];
			h = data[4];
			h1 = data[5];
			carving = data[6];
			// The list field is filled from lMin and lMax afterwards by Screw1Data. The
			// constructor leaves it empty.
			lMin = data[7];
			lMax = data[8];
			pMax = data[9];
			pMin = data[10];	
			d2 = data[11];		
			d3 = data[12];		
		}
	}
   /// <summary>
   /// Собственный класс для табличный данных для винтов самонарезающий  #pos#L1#Lmin-#Lmax (из 12.3.013-2001)
    ///<br>
    ///   Description:
    /// </br>
    ///<br>
    /// </br><value>
    ///<br>pos 1-тип головки, 2-размер шлица </br>
    ///<br>L1 </br>
    ///<br> lMin </br>
    ///<br> lMax </br>
    ///<br> penetration max </br>
    ///<br> penetration min </br>
    ///<br> diam remove head </br>
    ///<br> </br> </value>
    ///<br> </br>
    ///<br>ISO   ГОСТ 1145-80   </br>
    /// </summary>
	internal class SelfTappingScrew
	{
		//****** числовые аргументы ******
		/// <value>1-тип головки, 2-размер шлица</value>
		internal int pos;
		/// <value>L1</value>
		internal float l1;
		/// <value> l - Min</value>
		internal float lMin;
		/// <value> l - Max  </value>
		internal float lMax;
		/// <value> penetration max  </value>
		internal float pMax;
		/// <value> penetration min </value>
		internal float pMin;
		/// <value> diametr remove head </value>
		internal float d1;
		/// <value> list valide length</value>
		internal List<float>	list = new List<float>();

	    /// <summary>
	    /// Конструктор класса
	    /// </summary>
	    /// <param name="data"> Числовые аргументы </param>
		public SelfTappingScrew(float[] data)
		{
			// pos is stored as a float in the table and cast to int, which truncates toward zero.
			// A table value of 1.9 would become 1, so pos values should be whole numbers.
			pos = (int)data[0];
			// The constructor needs at least 7 values: pos, L1, lMin, lMax, pMax, pMin and d1.
			l1 = data[1];
			lMin = data[2];
			lMax = data[3];
			pMax = data[4];
			pMin = data[5];	
			d1 = data[6];			
		}
	}
	/// <summary>
	/// Собственный класс для табличный данных для винтов с цилиндрической головкой и круглым стержнем  #pos#r#Lmin-#Lmax (из 12.3.013-2001)
    ///<br>
    ///   Description:
    /// </br>
    ///<br>
    /// </br><value>
    ///<br>pos-1-тип головки,  2 -  назначение; </br>
    ///<br> r </br>
    ///<br> lMin </br>
    ///<br> lMax </br>
    ///<br> </br></value>
    ///<br>ISO   ГОСТ 11651, 11652, 11738   </br>
    /// </summary>
	internal class CylinderCircleScrew
	{
		//****** числовые аргументы ******
		/// <value>pos 1-тип головки,  2  - назначение;</value>
		internal int pos;
		/// <value>r</value>
		internal float r;
		/// <value> l - Min</value>
		internal float lMin;
		/// <value> l - Max  </value>
		internal float lMax;
		/// <value> list valide length</value>
		internal List<float>	list = new List<float>();
		
        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="data"> Числовые аргументы </param>
		public CylinderCircleScrew(float[] data)
		{
			// pos is truncated to int in the same way as in SelfTappingScrew. The constructor
			// needs at least 4 values: pos, r, lMin and lMax.
			pos = (int)data[0];
			r = data[1];
			lMin = data[2];
			lMax = data[3];
		}
	}
	/// <summary>
	/// Собственный класс для табличный данных для винтов под дерево (из 12.3.013-2001)
    ///<br>ISO   ГОСТ 1144, 1146 </br>
    /// </summary>
	internal class WoodScrew
	{
		//****** числовые аргументы ******
		/// <value>d-P6/g(6g)</value>
		internal float d;
		/// <value>k1</value>
		internal float k1;
		/// <value>k2</value>
		internal float k2;
		/// <value>r1</value>
		internal float r1;
		/// <value>r2</value>
		internal float r2;
		/// <value> r3 </value>
		internal float r3;
		/// <value>bD1</value>
		internal float bD1;
		/// <value>bD2</value>
		internal float bD2;		
		/// <value> f - длина радиуса цилиндра головки </value>
		internal float f;
		/// <value>lMin</value>
		internal float lMin;
		/// <value>lMax</value>
		internal float lMax;
		/// <value>p</value>
		internal float p;
		/// <value>d2</value>
		internal float d2;
		
		/// <value> list valide length</value>
		internal List<float>	list = new List<float>();
		
        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="data"> Числовые аргументы </param>
		public WoodScrew(float[] data)
		{
			// The constructor needs at least 13 values. lMin and lMax are at 9 and 10. In
			// Screw1Data they select lengths from the wood length series, not from the general
			// one.
			d = data[0];
			k1 = data[1];
			k2 = data[2];
			r1 = data[3];
			r2 = data[4];
			r3 = data[5];
			bD1 = data[6];
			bD2 = data[7];
			f = data[8];
			// lMin and lMax must fall within the wood length catalogue. inputLenght indexes that
			// catalogue without a bounds check.
			lMin = data[9];
			lMax = data[10];
			p = data[11];
			d2 = data[12];
		}
	}
	/// <summary>
    /// Собственный класс для табличный данных для винтов
    ///<br>
    ///   Description:
    /// </br>
    ///<br>
    /// </br><value>
    ///<br>d </br>
    ///<br>pMax</br>
    ///<br>pMin</br>
    ///<br>s</br>
    ///<br>k</br>
    ///<br>e</br>
    ///<br>d3</br>
    ///<br>d4</br>
    ///<br>l2</br>
    ///<br>e1</br>
    ///<br>s1</br>
    ///<br>k1</br>
    ///<br>e2</br>
    ///<br>e3</br>
    ///<br>lMin</br>
    ///<br>lMax</br>
    ///<br>dL</br>
    ///<br>l_2</br>
    ///<br>b</br> </value>
    /// </summary>
	public class HexagonHeadBolt
	{
		// *** числовые атрибуты из табл. 3 ***
		internal float d;
		/// <summary>
		/// The field order here matches the constructor's read order, data[0] to data[18], so this
		/// type needs at least 19 values.
		/// </summary>
		internal float pMax;
		internal float pMin;
		internal float s;
		internal float k;
		internal float e;
		internal float d3;
		internal float d4;
		internal float l2;
		internal float e1;
		internal float s1;
		internal float k1;
		internal float e2;
		internal float e3;
		internal float lMin;
		internal float lMax;
		internal float dL;
		internal float l_2;
		internal float b;

		/// <summary>
		/// This list is not filled by the constructor. Screw1Data does not fill it either.
		/// </summary>
		internal List<float> list = new List<float>();

        // Конструктор
		public HexagonHeadBolt(float[] data){
			// Each index matches the position of the field in the declaration list above.
			// Reordering the fields without changing the indices misassigns the values.
			d = data [0];
			pMax = data[1];
			pMin = data[2];
			s = data[3];
			k = data[4];
			e = data[5];
			d3 = data[6];
			d4 = data[7];
			l2 = data[8];
			e1 = data[9];
			s1 = data[10];
			k1 = data[11];
			e2 = data[12];
			e3 = data[13];
			lMin = data[14];
			lMax = data[15];
			dL = data[16];
			l_2 = data[17];
			b = data[18];
		}
	}
	
	/// <summary>
    /// Собственный класс для табличный данных для винтов
    ///<br>
    ///   Description:
    /// </br>
    ///<br>
    /// </br><value>
    ///<br>d</br>
    ///<br>pMax</br>
    ///<br>pMin</br>
    ///<br>h</br>
    ///<br>s</br>
    ///<br>k</br>
    ///<br>k1</br>
    ///<br>e</br>
    ///<br>d3</br>
    ///<br>d4</br>
    ///<br>l2</br>
    ///<br>e1</br>
    ///<br>lMin</br>
    ///<br>lMax</br>
    ///<br>dL</br>
    ///<br>b</br>
    ///<br>d2</br> </value>
    /// </summary>
	public class HexagonHeadGuideNeckBolt
	{
		// *** числовые атрибуты из табл. ***
		internal float d;
		/// <summary>
		/// The fields follow the constructor's read order, so this type needs at least 17 values.
		/// </summary>
		internal float pMax;
		internal float pMin;
		internal float h;
		internal float s;
		internal float k;
		internal float k1;
		internal float e;
		internal float d3;
		internal float d4;
		internal float l2;
		internal float e1;
		internal float lMin;
		internal float lMax;
		internal float dL;
		internal float b;
		internal float d2;

		internal List<float> list = new List<float>();
		
		public HexagonHeadGuideNeckBolt(float[] data){
			// The constructor reads data[0] to data[16]. A shorter array throws
			// IndexOutOfRangeException.
			d = data [0];
			pMax = data[1];
			pMin = data[2];
			h = data[3];
			s = data[4];
			k = data[5];
			k1 = data[6];
			e = data[7];
			d3 = data[8];
			d4 = data[9];
			l2 = data[10];
			e1 = data[11];
			lMin = data[12];
			lMax = data[13];
			dL = data[14];
			b = data[15];
			d2 = data[16];
		}
	}
	
	/// <summary>
    /// Собственный класс для табличный данных для винтов
    ///<br>
    ///   Description:
    /// </br>
    ///<br>
    /// </br><value>
    ///<br>d</br>
    ///<br>pMax</br>
    ///<br>pMin</br>
    ///<br>d1</br>
    ///<br>k</br>
    ///<br>s</br>
    ///<br>e</br>
    ///<br>d2</br>
    ///<br>l3</br>
    ///<br>d3</br>
    ///<br>lMin</br>
    ///<br>lMax</br>
    ///<br>dL</br>
    ///<br>l_2</br>
    ///<br>b</br>
    ///<br>b1</br>
    ///<br>l1</br> </value>
    /// </summary>
	public class HexagonHeadNeckBolt
	{
		// *** числовые атрибуты из табл. ***
		internal float d;
		/// <summary>
		/// The fields follow the constructor's read order, so this type needs at least 17 values.
		/// </summary>
		internal float pMax;
		internal float pMin;
		internal float d1;
		internal float k;
		internal float s;
		internal float e;
		internal float d2;
		internal float l3;
		internal float d3;
		internal float lMin;
		internal float lMax;
		internal float dL;
		internal float l_2;
		internal float b;
		internal float b1;
		internal float l1;
		
		internal List<float> list = new List<float>();
		
		public HexagonHeadNeckBolt(float[] data){
			// The constructor reads data[0] to data[16] in the same order as the field list.
			d = data [0];
			pMax = data[1];
			pMin = data[2];
			d1 = data[3];
			k = data[4];
			s = data[5];
			e = data[6];
			d2 = data[7];
			l3 = data[8];
			d3 = data[9];
			lMin = data[10];
			lMax = data[11];
			dL = data[12];
			l_2 = data[13];
			b = data[14];
			b1 = data[15];
			l1 = data[16];
		}
	}
	
	/// <summary>
    /// Собственный класс для табличный данных для винтов
    ///<br>
    ///   Description:
    /// </br>
    ///<br>
    /// </br><value>
    ///<br>d</br>
    ///<br>lMin</br>
    ///<br>lMax</br>
    ///<br>b</br> </value>
    /// </summary>
	public class HexagonBoltCLenght
	{	
		/// <summary>
		/// The constructor below reads data[0] to data[3].
		/// </summary>
		internal float d;
		internal float lMin;
		internal float lMax;
		internal float b;
		
		internal List<float> list = new List<float>();
		
		public HexagonBoltCLenght(float[] data){
			d = data [0];
			lMin = data[1];
			lMax = data[2];
			b = data[3];
		}
	}
}
