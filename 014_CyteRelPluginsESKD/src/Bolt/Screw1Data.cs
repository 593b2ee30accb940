using System.Collections.Generic;

using drarebex.util;

namespace CyteRel.Plugins.ESKD.Bolt
{
    /// <summary>
    /// Данные по размерному ряду гайки на основании ГОСТ 17473-80
    ///<br>
    ///   Description:
    /// </br>
    ///<br>
    /// </br><value>
    ///<br>1. Шестигранная головка </br>
    ///<br> GOST_1491 ГОСТ 1491-80 Болты с шестигранной головкой </br>
    ///<br> GOST_17473 ГОСТ 1491-80, ГОСТ 17473-80 </br>
    ///<br> GOST_17474 ГОСТ 1491-80, ГОСТ 17474-80 </br>
    ///<br> GOST_17475 ГОСТ 1491-80, ГОСТ 17475-80 </br>
    ///<br> GOST_10621 ГОСТ 1491-80, ГОСТ 17473-80, ГОСТ 10621-80 </br>
    ///<br> GOST_10619 ГОСТ 1491-80, ГОСТ 17473-80, ГОСТ 10619-80 </br>
    ///<br> GOST_10620 ГОСТ 1491-80, ГОСТ 17474-80, ГОСТ 10620-80 </br>
    ///<br> GOST_10622 ГОСТ 1491-80, ГОСТ 17474-80, ГОСТ 10622-80 </br>
    ///<br> GOST_10623 ГОСТ 1491-80, ГОСТ 17475-80, ГОСТ 10623-80 </br>
    ///<br> GOST_10624 ГОСТ 1491-80, ГОСТ 17475-80, ГОСТ 10624-80 </br>
    ///<br> GOST_10625 ГОСТ 1491-80, ГОСТ 17475-80, ГОСТ 10625-80  </br>
    ///<br> </br>
    ///<br>2. Шестигранная направляющая головка </br>
    ///<br> GOST_11644 ГОСТ 11644-75 </br>
    ///<br> GOST_11645 ГОСТ 11644-75, ГОСТ 11645-75 </br>
    ///<br> GOST_11654 ГОСТ 11644-75, ГОСТ 11654-75 </br>
    ///<br> GOST_11650 ГОСТ 11644-75, ГОСТ 11650-75 </br>
    ///<br> GOST_11651 ГОСТ 11644-75, ГОСТ 11651-75 </br>
    ///<br> GOST_11655 ГОСТ 11644-75, ГОСТ 11655-75 </br>
    ///<br> GOST_11652 ГОСТ 11644-75, ГОСТ 11652-75 </br>
    ///<br> GOST_11653 ГОСТ 11644-75, ГОСТ 11653-75  </br>
    ///<br> </br>
    ///<br>3. Шестигранная головка, Шестигранный уменьшенный стержень    </br>
    ///<br> GOST_11738 ГОСТ 11738-84 Болты с шестигранной уменьшенной стержнем и технологической выточкой  </br>
    ///<br> </br>
    ///<br>4. Цилиндрическая головка </br>
    ///<br> GOST_11737 ГОСТ 11737-93 </br>
    ///<br> </br>
    ///<br>5. Цилиндрическая головка, шестигранное углубление под ключ   </br>
    ///<br> GOST_8878 ГОСТ 8878-93  </br>
    ///<br> </br>
    ///<br>6. Квадратная головка  </br>
    ///<br> GOST_1767 ГОСТ 1767-93  </br>
    ///<br> </br>
    ///<br>7. Квадратная подголовком </br>
    ///<br> GOST_11037 ГОСТ 11037-75 </br>
    ///<br> </br>
    ///<br>8. Болт под 4-гранный конус  </br>
    ///<br> GOST_7796 ГОСТ 7796-75  </br>
    ///<br> </br>
    ///<br>9. Цилиндрическая направляющая головка с двумя лысками </br>
    ///<br> GOST_14161 ГОСТ 14161-71 </br>
    ///<br> </br>
    ///<br>10. Цилиндрическая направляющая головка с четырьмя лысками </br>
    ///<br> GOST_14162 ГОСТ 14162-71  </br>
    ///<br> </br>
    ///<br>11. Цилиндрическая направляющая головка, с двумя лысками </br>
    ///<br> GOST_14163 ГОСТ 14163-71  </br>
    ///<br> </br>
    ///<br>12. Цилиндрическая головка, с двумя лысками прямоугольный подголовок </br>
    ///<br> GOST_7797 ГОСТ 7797-70 </br>
    ///<br> </br>
    ///<br>13. Болты с головкой полукруглой повышенной точности и увеличенным размером под ключ </br>
    ///<br> GOST_7798 ГОСТ 7798-70, ГОСТ 7808-70 </br>
    ///<br> GOST_7808 ГОСТ 7808-70.  </br>
    ///<br> GOST_7805 ГОСТ 7798-70, ГОСТ 7805-70 </br>
    ///<br> GOST_13152 ГОСТ 7798-70, ГОСТ 7808-70, ГОСТ 13152-67 </br>
    ///<br> GOST_13153 ГОСТ 7805-70, ГОСТ 13153-67 </br>
    ///<br> GOST_7803 ГОСТ 7805-70, ГОСТ 7803-70 </br>
    ///<br> GOST_15521 ГОСТ 7798-70, ГОСТ 7808-70, ГОСТ 15521-70 </br>
    ///<br> GOST_13154 ГОСТ 7805-70, ГОСТ 13154-67  </br>
    ///<br> GOST_13155 ГОСТ 7803-70, ГОСТ 13155-67  </br>
    ///<br> GOST_15525 ГОСТ 7805-70, ГОСТ 15525-70 </br>
    ///<br> GOST_15527 ГОСТ 7803-70, ГОСТ 15527-70  </br>
    ///<br> GOST_11033 ГОСТ 7798-70, ГОСТ 11033-75 </br>
    ///<br> GOST_11038 ГОСТ 7805-70, ГОСТ 11038-75  </br>
    ///<br> GOST_11039 ГОСТ 7803-70, ГОСТ 11039-75   </br>
    ///<br> </br>
    ///<br>14. Болты с полукруглой головкой нормальной точности и увеличенным размером под ключ   </br>
    ///<br> GOST_7805 ГОСТ 7805-70.   </br>
    ///<br> GOST_13151 ГОСТ 7805-70, ГОСТ 13151-67 </br>
    ///<br> GOST_13153 ГОСТ 7805-70, ГОСТ 13153-67   </br>
    ///<br> GOST_13154 ГОСТ 7805-70, ГОСТ 13154-67   </br>
    ///<br> </br>
    ///<br>15. Болты с полукруглой головкой нормальпой точности   </br>
    ///<br> GOST_7802  </br>
    ///<br> GOST_13156 ГОСТ 7802-70, ГОСТ 13156-67   </br>
    ///<br> GOST_13157 ГОСТ 7802-70, ГОСТ 13157-67   </br>
    ///<br> </br>
    ///<br>16. Болты с полупотайными головками  </br>
    ///<br> GOST_10300 ГОСТ 10300-80   </br>
    ///<br> </br>
    ///<br>17. Болты для С-профилей   </br>
    ///<br> GOST_7800 ГОСТ 7800-70, ГОСТ 7805-70 </br>
    ///<br> GOST_13154 ГОСТ 7800-70, ГОСТ 7805-70, ГОСТ 13154-67  </br>
    ///<br> </br>
    ///<br>18. Болты с четырехгранной головкой   </br>
    ///<br> </br>
    ///<br>19. Винт с полупотайной головкой   </br>
    ///<br> Винт с цилиндрической головкой и шестигранным углублением под ключ   </br>
    ///<br> Винт с полукруглой головкой классов точности В и С </br>
    ///<br> Винт с потайной головкой классов точности      </br>
    ///<br> Винт самонарезающий с цилиндрической головкой и крестообразным шлицом </br>
    ///<br> Винт с квадратной выступающей головкой и лыской под отвертку </br>
    ///<br> Винт самонарезающий с полупотайной головкой и прямым шлицом </br>
    ///<br> Винт самонарезающий с полупотайной головкой и прямым шлицом повыш. точн. </br>
    ///<br> Винт самонарезающий с полупотайной головкой и крестообразным шлицом (ст.) </br>
    ///<br> Винт самонарезающий с полупотайной головкой и крестообразным шлицом  </br>
    ///<br> Винт закладной с полупотайной головкой и крестообразным шлицом несмантированный </br>
    ///<br> Винт закладной с полупотайной головкой и прямым шлицом нескоординированный </br>
    ///<br> Винт самонарезающий с цилиндрической головкой и крестообразным шлицом </br>
    ///<br> Винт самонарезающий со сверлом с полукруглой головкой и прямым шлицом </br>
    ///<br> Винт с цилиндрической головкой и внутренним шестигранником (UNC) </br>
    ///<br> Винт с головкой под шестигранный ключ (UNF) </br>
    ///<br> </br>
    ///<br>20 Винты с цилиндрической головкой и крестообразным шлицом </br>
    ///<br> GOST_17473 ГОСТ 17473-80 6 класса точности  </br>
    ///<br> GOST_17474 ГОСТ 17474-80 4 класс  </br>
    ///<br> GOST_17475 ГОСТ 17475-80 2 класс точности  </br>
    ///<br> GOST_11644 ГОСТ 11644-75 Винты с цилиндрической головкой и шестигранным углублением под ключ. </br>
    ///<br> GOST_11645 ГОСТ 11645-75 Винты с цилиндрической с шестигранной углублением под ключ нормальной точности  </br>
    ///<br> GOST_11654 ГОСТ 11654-75 Винты с цилиндрической головкой и шестигранным углублением под ключ класса точности А  </br>
    ///<br> GOST_11650 ГОСТ 11650-75 Винты с полукруглой головкой классов точности В и С  </br>
    ///<br> GOST_11651 ГОСТ 11651-75 Винты с полукруглой головкой и квадратным подголовком классов точности В и С  </br>
    ///<br> GOST_11655 ГОСТ 11655-78 Винт с полукруглой головкой и квадратным подголовком классов точности В и С с  </br>
    ///<br> половинкой шлица  </br>
    ///<br> GOST_11652 ГОСТ 11652-75 Винты с квадратной выступающей головкой и лыской под отвертку  </br>
    ///<br> GOST_11653 ГОСТ 11653-75 Винт с квадратной выступающей головкой и лыской под отвертку  </br>
    ///<br> GOST_11738 ГОСТ 11738-84 Болты с шестигранной уменьшенной стержнем и технологической выточкой  </br>
    ///<br> GOST_10621 ГОСТ 10621-80 Винт самонарезающий с цилиндрической головкой и крестообразным шлицом  </br>
    ///<br> GOST_10622 ГОСТ 10622-80 Винт самонарезающий со сверлом с полукруглой головкой и прямым шлицом  </br>
    ///<br> GOST_10623 ГОСТ 10623-80 Винт с цилиндрической головкой и внутренним шестигранником (UNC)  </br>
    ///<br> GOST_10624 ГОСТ 10624-80 Винт с головкой под шестигранный ключ (UNC)  </br>
    ///<br> GOST_10625 ГОСТ 10625-80 Винт с головкой под шестигранный ключ (UNF)  </br>
    ///<br> GOST_10619 ГОСТ 10619-80 Винт самонарезающий с полупотайной головкой и прямым шлицом  </br>
    ///<br> GOST_10620 ГОСТ 10620-80 Винт самонарезающий с полупотайной головкой и крестообразным шлицом  </br>
    ///<br> GOST_14161 ГОСТ 14161-71 Цилиндрическая направляющая головка с двумя лысками  </br>
    ///<br> GOST_14162 ГОСТ 14162-71 Направляющая цилиндрическая головка с четырьмя лысками  </br>
    ///<br> GOST_14163 ГОСТ 14163-71 Цилиндрическая направляющая головка, с двумя лысками  </br>
    ///<br> GOST_7797 ГОСТ 7797-70 Цилиндрическая головка, с двумя лысками прямоугольный подголовок  </br>
    ///<br> GOST_11033 ГОСТ 11033-75 Болты с головкой полукруглой повышенной точности и увеличенным размером под ключ  </br>
    ///<br> GOST_11038 ГОСТ 11038-75 Болты с полукруглой головкой нормальной точности и увеличенным размером под ключ.  </br>
    ///<br> GOST_11039 ГОСТ 11039-75 Болты с полукруглой головкой нормальной точности  </br>
    ///<br> GOST_15521 ГОСТ 15521-70 Болт полукруглый   </br>
    ///<br> GOST_13152 ГОСТ 13152-67 Болт полукруглый   </br>
    ///<br> GOST_13156 ГОСТ 13156-67 Болт чашечный   </br>
    ///<br> GOST_13157 ГОСТ 13157-67 Болт высокий полукруглый   </br>
    ///<br> GOST_13151 ГОСТ 13151-67 Болт полукруглый с прямыми гранями под ключ   </br>
    ///<br> GOST_13153 ГОСТ 13153-67 Болт становой   </br>
    ///<br> GOST_13154 ГОСТ 13154-67 Болт с трапецеидальной головкой   </br>
    ///<br> GOST_13155 ГОСТ 13155-67 Болт высокий с полукруглой головкой   </br>
    ///<br> GOST_15525 ГОСТ 15525-70 Болт с четырехугольной головкой плоской   </br>
    ///<br> GOST_15527 ГОСТ 15527-70 Болт с четырехугольной головкой высокой   </br>
    ///<br> GOST_7805 ГОСТ 7805-70, ГОСТ 13151-67 Болт полукруглый с прямыми гранями под ключ   </br>
    ///<br> GOST_7803 ГОСТ 7803-70 Болт с полукруглой головкой высокой повышенной точности   </br>
    ///<br> GOST_1144 ГОСТ 1144-80 Шпильки для болтов с гайками   </br>
    ///<br> GOST_1145 ГОСТ 1145-80 Винты для телефонной арматуры      </br>
    ///<br> GOST_1146 ГОСТ 1146-80 Шурупы	  </br> </value>
    /// </summary>
	public class Screw1Data
	{
		/// <summary>
		/// This is the catalogue of standard lengths. It must stay in ascending order, because
		/// inputLenght scans it forward and stops at the first value above max. Its last entry,
		/// 300, must be at least as large as every lMax used with it. The largest in these tables
		/// is 240.
		/// </summary>
		private float[] LENGHT = {2, 3, 3.5f, 4, 5, 6, 8, 9f, 10, 11, 12, 14, 16, 20, 25, 30, 35, 40, 45, 50, 55, 60, 65, 70, 75, 80, 
									90, 100, 110, 120, 130, 140, 150, 160, 170, 180, 190, 200, 220, 240, 300 };
		
		/// <summary>
		/// This is the length series for wood screws. It must also be ascending, and its last
		/// value, 110, must be at least as large as every wood-screw lMax. The largest here is 100.
		/// </summary>
		private float[] WOODLENGHT = { 7, 10, 13, 16, 20, 25, 30, 35, 40, 45, 50, 60, 70, 80, 90, 100, 110 };
		/// <summary>
		/// <value> ГОСТ 17473-80	</value>
		/// <value> ГОСТ 17474-80	</value>
		/// <value> ГОСТ 17475-90	</value>
		/// <value> ГОСТ 11644-75	</value>
		/// <value> ГОСТ 10621-80	</value>
		/// <value> ГОСТ 11650-75	</value>
		/// <value> ГОСТ 10620-80	</value>
		/// <value> ГОСТ 11651-75	</value>
		/// <value> ГОСТ 10619-80	</value>
		/// <value> ГОСТ 11652-75	</value>
		/// <value> ГОСТ 11738-84	</value>
		/// <value> ГОСТ 1144-80	</value>
		/// <value> ГОСТ 1146-80	</value>
		/// <value> ГОСТ 1145-80	</value>
		/// </summary>
		internal string[] name_ISO = new string[ 15 ];
		/// <summary>
		/// <value> ГОСТ 1491			Болты с шестигранной головкой	</value>
		/// <value> ГОСТ 17473-80	</value>
		/// <value> ГОСТ 17474-80	</value>
		/// <value> ГОСТ 17475-90	</value>
		/// <value> ГОСТ 10621-80	</value>
		/// <value> ГОСТ 10620-80	</value>
		/// <value> ГОСТ 10619-80	</value>
		/// <value> ГОСТ 11738-84	</value>
		/// <value> ГОСТ 1144-80	Шпильки для болтов с гайками</value>
		/// <value> ГОСТ 1146-80	Шурупы</value>
		/// <value> ГОСТ 1145-80	Винты для телефонной арматуры</value>
		/// </summary>
		internal string[] number_ISO = new string[ 15 ];

		/// <summary>
		/// The array size, 18, must equal the loop bound in loadScrewData. The element arrays are
		/// static fields, so they are initialised before this instance initialiser runs even though
		/// they are declared further down. As instance fields they would still be null at this
		/// point.
		/// </summary>
		internal GeneralOrderScrew[]			gOS = new GeneralOrderScrew[18]{
			new GeneralOrderScrew(gOS_0),
			new GeneralOrderScrew(gOS_1),
			new GeneralOrderScrew(gOS_2),
			new GeneralOrderScrew(gOS_3),
			new GeneralOrderScrew(gOS_4),
			new GeneralOrderScrew(gOS_5),
			new GeneralOrderScrew(gOS_6),
			new GeneralOrderScrew(gOS_7),
			new GeneralOrderScrew(gOS_8),
			new GeneralOrderScrew(gOS_9),
			new GeneralOrderScrew(gOS10),
			new GeneralOrderScrew(gOS11),
			new GeneralOrderScrew(gOS12),
			new GeneralOrderScrew(gOS13),
			new GeneralOrderScrew(gOS14),
			new GeneralOrderScrew(gOS15),
			new GeneralOrderScrew(gOS16),
			new GeneralOrderScrew(gOS17)
		};
		
		/// <summary>
		/// The array size, 11, must match the loop bound in loadScrewData.
		/// </summary>
		internal CylinderHexahedronHoleScrew[]			cHHS = new CylinderHexahedronHoleScrew[11]{
			new CylinderHexahedronHoleScrew(cHHS_0),
			new CylinderHexahedronHoleScrew(cHHS_1),
			new CylinderHexahedronHoleScrew(cHHS_2),
			new CylinderHexahedronHoleScrew(cHHS_3),
			new CylinderHexahedronHoleScrew(cHHS_4),
			new CylinderHexahedronHoleScrew(cHHS_5),
			new CylinderHexahedronHoleScrew(cHHS_6),
			new CylinderHexahedronHoleScrew(cHHS_7),
			new CylinderHexahedronHoleScrew(cHHS_8),
			new CylinderHexahedronHoleScrew(cHHS_9),
			new CylinderHexahedronHoleScrew(cHHS10)
		};	
		
		/// <summary>
		/// The array size, 6, must match the loop bound in loadScrewData.
		/// </summary>
		internal SelfTappingScrew[]			sTS = new SelfTappingScrew[6]{
			new SelfTappingScrew(sTS_0),
			new SelfTappingScrew(sTS_1),
			new SelfTappingScrew(sTS_2),
			new SelfTappingScrew(sTS_3),
			new SelfTappingScrew(sTS_4),
			new SelfTappingScrew(sTS_5)
		};

		/// <summary>
		/// The array size, 10, must match the loop bound in loadScrewData. These entries use the
		/// wood length series.
		/// </summary>
		internal WoodScrew[] wS = new WoodScrew[ 10 ]{
			new WoodScrew(wS_0),
			new WoodScrew(wS_1),
			new WoodScrew(wS_2),
			new WoodScrew(wS_3),
			new WoodScrew(wS_4),
			new WoodScrew(wS_5),
			new WoodScrew(wS_6),
			new WoodScrew(wS_7),
			new WoodScrew(wS_8),
			new WoodScrew(wS_9)
		};
		
		/// <summary>
		/// The array size, 9, must match the loop bound in loadScrewData.
		/// </summary>
		internal CylinderCircleScrew[] cCS = new CylinderCircleScrew[ 9 ]{
			new CylinderCircleScrew(cCS_0),
			new CylinderCircleScrew(cCS_1),
			new CylinderCircleScrew(cCS_2),
			new CylinderCircleScrew(cCS_3),
			new CylinderCircleScrew(cCS_4),
			new CylinderCircleScrew(cCS_5),
			new CylinderCircleScrew(cCS_6),
			new CylinderCircleScrew(cCS_7),
			new CylinderCircleScrew(cCS_8)
		};
		
		/// <summary>
		/// This is set only from the result of loadScrewData, and loadScrewData always returns
		/// true. If loading fails, the exception escapes the constructor and this field is never
		/// assigned.
		/// </summary>
		protected internal bool allOK;
		
        /// <summary>
        /// Конструктор класса на основании ГОСТ 12.3.013-2001
        /// </summary>
		public Screw1Data()
		{			
			// All tables are already built by the field initialisers at this point. This call adds
			// the standard names and replaces each length list with the computed series.
			allOK = loadScrewData();
		}

        /// <summary>
        /// Метод заполнения наименовня и ГОСТ
        /// </summary>
        /// <param name="str">строка с наименованием ГОСТа и номером ГОСТа</param>
        /// <param name="idx">номер по порядку</param>        
		private void fillGost(string str, int idx)
		{
			// Each resource string is expected to hold a name and a number separated by a dot. The
			// first token becomes the name and the second the number. Any text after a second dot
			// is ignored.
			SupportClass.Tokenizer tokenizer = new SupportClass.Tokenizer(str,".");
			
			// idx must be between 0 and 14, because both arrays have 15 elements.
			name_ISO[idx] = tokenizer.NextToken();
			
			number_ISO[idx] = tokenizer.NextToken();
		}

        /// <summary>
        /// Метод получения имен ГОСТов для винтов
        /// </summary>
		private void setGOSTFromRes()
		{
			// Each index fixes the position of a standard in name_ISO and number_ISO. Code that
			// looks up a standard by index depends on this order.
			fillGost( Properties.Strings.ID_GOST1491_NAME     , 0 );
			fillGost( Properties.Strings.ID_GOST17473_NAME	  , 1 );
			fillGost( Properties.Strings.ID_GOST17474_NAME	  , 2 );
			fillGost( Properties.Strings.ID_GOST17475_NAME	  , 3 );
			fillGost( Properties.Strings.ID_GOST11644_NAME 	  , 4 );
			fillGost( Properties.Strings.ID_GOST10621_NAME	  , 5 );
			fillGost( Properties.Strings.ID_GOST11650_NAME	  , 6 );
			fillGost( Properties.Strings.ID_GOST10620_NAME	  , 7 );
			fillGost( Properties.Strings.ID_GOST11651_NAME	  , 8 );
			fillGost( Properties.Strings.ID_GOST10619_NAME	  , 9 );
			fillGost( Properties.Strings.ID_GOST11652_NAME	  , 10 );
			fillGost( Properties.Strings.ID_GOST11738_NAME	  , 11 );
			fillGost( Properties.Strings.ID_GOST1144_NAME	  , 12 );
			fillGost( Properties.Strings.ID_GOST1146_NAME	  , 13 );
			fillGost( Properties.Strings.ID_GOST1145_NAME	  , 14 );
		}

        /// <summary>
        /// Метод заполнения данными гост-размерного ряда винтов
        /// </summary>
        /// <returns>Признак успешности работы метода</returns>        
		private bool loadScrewData()
		{
			// The standard names are loaded first. If a resource string cannot be split, loading
			// stops here, before any length list is computed.
			setGOSTFromRes();

        	// The bound 18 must equal the length of gOS. A larger bound throws, and a smaller one
        	// leaves some lists unfilled. Each entry gets four series, one per min/max pair.
        	for ( int i = 0; i < 18; ++i )
			{				
				gOS[i].lC = inputLenght( gOS[i].lMinC, gOS[i].lMaxC, LENGHT );									
				gOS[i].lSC = inputLenght( gOS[i].lMinSC, gOS[i].lMaxSC, LENGHT );
				gOS[i].lSH = inputLenght( gOS[i].lMinSH, gOS[i].lMaxSH, LENGHT );
				gOS[i].lH = inputLenght( gOS[i].lMinH, gOS[i].lMaxH, LENGHT );
			}        

        	for ( int i = 0; i < 11; ++i ){
				cHHS[i].list = inputLenght( cHHS[i].lMin, cHHS[i].lMax, LENGHT );
			}      
			
        	for ( int i = 0; i < 6; ++i ){
				sTS[i].list = inputLenght( sTS[i].lMin, sTS[i].lMax, LENGHT );
			}       

        	// Wood screws are the only type that use WOODLENGHT. Their lMin values of 7 to 80 are
        	// all taken from that series.
        	for ( int i = 0; i < 10; ++i ){
				wS[i].list = inputLenght( wS[i].lMin, wS[i].lMax, WOODLENGHT );
			}  
        	
        	// For cCS_0, with bounds 3 and 18, the result is 3, 3.5, 4, 5, 6, 8, 9, 10, 11, 12,
        	// 14, 16.
        	for ( int i = 0; i < 9; ++i ){
				cCS[i].list = inputLenght( cCS[i].lMin, cCS[i].lMax, LENGHT );
			}  
        	
			// This method has no path that returns false. All failures surface as exceptions.
			return true;
		}

        /// <summary>
        /// Метод заполнения данных размерного ряда.
        /// </summary>
        /// <param name="min">миним. длина</param>
        /// <param name="max">макс. Длина</param>
        /// <param name="lenData">рабочий рзмерный каталог</param>
        /// <returns>список допустимых длин</returns>
		private List<float> inputLenght( float min, float max , float[] lenData )
		{ 
			// This returns the catalogue values v with min <= v <= max, in catalogue order. For
			// example, min 2.5 and max 20 skip 2 and start at 3, giving 3, 3.5, 4, 5, 6, 8, 9, 10,
			// 11, 12, 14, 16, 20. A bound that is not in the catalogue is therefore rounded
			// inward.
			int i = 0;
			List<float> r = new List<float>();
			
			// This loop skips every value below min. If min is larger than every value in the
			// catalogue, the index runs past the end and the method throws.
			for( ; min > lenData[i]; i++ ){}
				
			// Because the test is >=, max itself is included when it is in the catalogue. If max
			// is greater than or equal to the last entry, the loop indexes past the end and
			// throws. max must therefore stay below the last value. If max is below min, the
			// result is an empty list.
			for( ; max >= lenData[i]; i++ ){
				r.Add( lenData[i] );
			}
			
			return r;
		}
		
		// size_1	
		private static float[]  gOS_0  = {1, 8, 8, 2,   0.7f, 0.7f, 0.6f,  1.9f, 1.1f, 2.1f, 0.25f, 2, 10, 2, 5, 2, 10, 2, 10, 
									0.25f, 0.37f, 0.4f, 0.48f, 0.25f, 0.25f, 0.25f };
		/// <summary>
		/// Every gOS row follows the 26-value order read by the GeneralOrderScrew constructor.
		/// Indices 11 to 18 are the min/max bounds used to build the length series.
		/// </summary>
		private static float[]  gOS_1  = {1.2f, 9, 9, 2.3f, 0.8f, 0.8f, 0.72f, 2.3f,  1.3f, 2.6f, 0.3f, 2, 12, 2, 7, 2, 12, 2, 12, 
									0.3f, 0.42f, 0.4f, 0.56f, 0.29f, 0.25f, 0.25f };
		private static float[]  gOS_2  = {1.4f, 9, 9, 2.6f, 0.9f, 0.95f, 0.84f, 2.6f,  1.4f, 2.9f, 0.35f, 2, 12, 2, 11, 3, 12, 3, 12, 
									0.3f, 0.5f, 0.45f, 0.64f, 0.37f, 0.3f, 0.3f };
		private static float[]  gOS_3  = {1.6f, 9, 9, 3,   1,   1.1f, 0.96f, 3,    1.6f, 3.4f, 0.4f, 2, 16, 2, 14, 3, 16, 3, 16,  
									0.4f, 0.55f, 0.45f, 0.72f, 0.41f, 0.35f, 0.35f };
		private static float[]  gOS_4  = {2, 10, 16, 3.8f, 1.3f, 1.4f, 1.2f, 3.8f,    2, 4.2f, 0.5f, 2.5f, 20, 2.5f, 18, 3, 20, 3, 20, 
									0.5f, 0.72f, 0.6f, 0.9f, 0.5f, 0.4f, 0.4f };
		private static float[]  gOS_5  = {2.5f, 11, 18, 4.5f, 1.6f, 1.7f, 1.5f, 4.7f,  2.4f, 5.4f, 0.6f, 3, 25, 3, 25, 3.5f, 25, 3.5f, 25, 
									0.6f, 0.85f, 0.9f, 1.1f, 0.62f, 0.45f, 0.45f };
		private static float[]  gOS_6  = {3, 12, 19, 5.5f, 2, 2.1f, 1.65f, 5.6f,  2.9f, 6, 0.75f, 3, 30, 3, 30, 3.5f, 30, 3.5f, 30,  
									0.8f, 1.1f, 1.1f, 1.33f, 0.73f, 0.5f, 0.5f };
		private static float[]  gOS_7  = {3.5f, 13, 20, 6, 2.4f, 2.4f, 1.93f, 6.5f,  3.1f, 6.8f, 0.9f, 4, 35, 4, 36, 5, 35, 5, 35,  
									0.8f, 1.2f, 1.2f, 1.55f, 0.85f, 0.6f, 0.6f };
		private static float[]  gOS_8  = {4, 14, 22, 7, 2.6f, 2.8f, 2.2f, 7.4f, 3.6f, 8, 1, 4, 40, 4, 42, 5, 40, 5, 40, 
									1, 1.4f, 1.5f, 1.75f, 0.95f, 0.7f, 0.7f };
		private static float[]  gOS_9  = {5, 16, 25, 8.5f, 3.3f, 3.5f, 2.5f, 9.2f, 4.4f, 9.4f, 1.25f, 6, 50, 6, 50, 6, 100, 6, 50,  
									1.2f, 1.75f, 1.8f, 2.15f, 1.23f, 0.8f, 0.8f };
		private static float[] gOS10  = {6, 18, 28, 10, 3.9f, 4.2f, 3, 11, 5.1f, 12, 1.5f, 7, 60, 7, 55, 8, 100, 7, 60, 
									1.6f, 2.05f, 2.3f, 2.6f, 1.4f, 1, 1 };
		private static float[] gOS11  = {8, 22, 34, 13, 5, 5.6f, 4, 14.5f, 6.6f, 15, 2, 12, 80, 12, 70, 10, 100, 8, 80, 
									2, 2.55f, 2.5f, 3.45f, 1.85f, 1.25f, 1 };
		private static float[] gOS12  = {10, 26, 40, 16, 6, 7, 5, 18, 8.1f, 19, 2.5f, 18, 100, 18, 70, 12, 100, 11, 100, 
									2.5f, 2.95f, 3.5f, 4.25f, 2.3f, 1.5f, 1.25f };
		private static float[] gOS13  = {12, 30, 46, 18, 7, 8, 6, 21.5f, 9.1f, 22.5f, 3, 18, 100, 22, 80, 16, 100, 16, 100, 
									3, 3.5f, 4, 5.1f, 2.7f, 1.75f, 1.25f };
		private static float[] gOS14  = {14, 34, 52, 21, 8, 9.5f, 7, 25,  10.6f, 26, 3.5f, 22, 100, 25, 90, 25, 100, 30, 100, 
									3, 3.9f, 4.2f, 5.95f, 3.15f, 2, 1.5f };
		private static float[] gOS15  = {16, 38, 58, 24, 9, 11, 8, 28.5f, 12.1f, 30, 4, 28, 100, 30, 95, 30, 100, 32, 100,  
									4, 4.3f, 5.1f, 6.8f, 3.6f, 2, 1.5f };
		private static float[] gOS16  = {18, 42, 64, 27, 10, 12, 9, 32.5f, 13.6f, 34, 4.5f, 35, 110, 35, 110, 35, 110, 35, 110, 
									4, 4.8f, 5.5f, 7.65f, 4.05f, 2.5f, 1.5f };
		private static float[] gOS17  ={20, 46, 70, 30, 11, 14, 10, 36, 15.1f, 38, 5, 40, 120, 40, 120, 40, 120, 40, 120,  
									5, 5.3f, 6, 8.5f, 4.5f, 2.5f, 1.5f };
	
		// size_2
		private static float[]  cHHS_0  = {4, 7, 4, 3,   2.2f, 2.6f, 20,  6, 40, 0.7f, 0.7f, 
									3.5f, 3.8f };
		/// <summary>
		/// Every cHHS row has 13 values. Indices 7 and 8 are lMin and lMax, and the last two are d2
		/// and d3.
		/// </summary>
		private static float[]  cHHS_1  = {5,8.5f, 5, 4, 2.8f, 3.4f, 22,  8, 50, 0.8f, 0.8f, 
									4.6f, 4.9f };
		private static float[]  cHHS_2  = {6, 10, 6, 5, 3.5f, 4,    24, 10, 60, 1,   1, 
									5.8f, 6.1f };
		private static float[]  cHHS_3  = {8, 13, 8, 6, 4.5f, 5.5f, 28, 12, 80, 1.25f, 1, 
									6.9f, 7.2f };
		private static float[]  cHHS_4  = {10, 16, 10, 8, 6, 7,    32, 14, 100, 1.5f, 1.25f, 
									9.2f, 9.7f };
		private static float[]  cHHS_5  = {12, 18, 12, 10, 7, 8,   36, 20, 130, 1.75f, 1.25f, 
									11.5f, 12 };
		private static float[]  cHHS_6  =	{16, 24, 16, 14, 9, 10, 44, 25, 150, 2, 1.5f, 
									16.2f, 16.7f };
		private static float[]  cHHS_7  ={20, 30, 20, 17, 11, 13, 52, 30, 220, 2.5f, 1.5f, 
									19.6f, 20.4f };
		private static float[]  cHHS_8  ={24, 36, 24, 19, 13, 15, 60, 35, 240, 3, 2, 
									21.9f, 22.7f };	
		private static float[]  cHHS_9  ={30, 45, 30, 22, 18, 20, 72, 45, 240, 3.5f, 2, 
									25.4f, 26.2f };
		private static float[]  cHHS10  ={36, 54, 36, 27, 21, 24, 84, 55, 240, 4  , 3, 
									31.2f, 32 };			
									
		// size_3
		private static float[]  sTS_0 = {5, 3.5f, 6, 20,  1.25f, 1,  1.7f };
		/// <summary>
		/// Every sTS row has 7 values. The first is the integer pos, and indices 2 and 3 are lMin
		/// and lMax.
		/// </summary>
		private static float[]  sTS_1 = {6, 3.5f, 6, 20,  1.25f, 1,  2.1f };
		private static float[]  sTS_2 = {8, 5, 8, 35,  1.75f, 1.5f, 2.8f };
		private static float[]  sTS_3 = {9, 5.5f, 10, 45, 2, 1.5f,   3.5f };
		private static float[]  sTS_4 = {10, 6, 12, 50,  2.5f, 1.75f, 4.2f };
		private static float[]  sTS_5 = {11, 7, 16, 50,  3.5f, 2,  5.6f };
		/// <summary>
		/// Every wS row has 13 values. Indices 9 and 10 are lMin and lMax, and both must be values
		/// that appear in WOODLENGHT.
		/// </summary>
		private static float[]  wS_0  = {1.6f, 1.1f, 0.96f, 2.6f, 1.3f, 3.4f, 3.2f, 3,     0.4f, 7, 	 13, 0.8f, 1.1f };
		private static float[]  wS_1  = {2, 1.4f, 1.2f, 3.2f, 1.6f, 4.2f, 4,   3.8f,   0.5f, 7,  16, 1, 1.4f };
		private static float[]  wS_2  = {2.5f, 1.7f, 1.5f, 4, 2, 5.4f,    5,   4.7f,   0.6f, 7,  25, 1.25f, 1.7f };
		private static float[]  wS_3  = {3, 2.1f, 1.65f, 4.8f, 2.4f, 6,   6,   5.6f,   0.75f, 10, 30, 1.25f, 2.1f };
		private static float[]  wS_4  = {3.5f, 2.4f, 1.93f, 5.6f, 2.8f, 6.8f, 7,   6.5f,   0.9f, 10, 40, 1.5f, 2.4f };
		private static float[]  wS_5  = {4,  2.8f, 2.2f,   6.4f, 3.2f, 8, 8,     7.4f,   1,   13, 60, 1.75f, 2.8f };
		private static float[]  wS_6  = {5, 3.5f,  2.5f,   8, 4, 9.4f,    10,    9.2f,   1.25f, 13, 70, 2, 3.5f };
		private static float[]  wS_7  = {6, 4.2f,  3,  9.6f,   4.8f, 12, 12,    11,    1.5f, 16, 100, 2.5f, 4.2f };
		private static float[]  wS_8  = {8, 5.6f,  4, 12.8f,   6.4f, 15, 16,    14.5f, 2,  50, 100, 3.5f, 5.6f };
		private static float[]  wS_9  = {10, 7, 5,  16,    8, 19, 20,   18,    2.5f, 80, 100, 4.5f, 7 };	
		
		/// <summary>
		/// Every cCS row has 4 values: pos, r, lMin and lMax. The lMax of 70 selects lengths up to
		/// 70 from LENGHT.
		/// </summary>
		private static float[]  cCS_0 = {4,  0.1f, 3,   18 };
		private static float[]  cCS_1 = {5,  0.1f, 3,   25 };
		private static float[]  cCS_2 = {6,  0.1f, 3,   70 };
		private static float[]  cCS_3 = {7,  0.1f, 4,   70 };
		private static float[]  cCS_4 = {8,  0.2f, 4,   70 };
		private static float[]  cCS_5 = {9,  0.2f, 6,   70 };
		private static float[]  cCS_6 = {10, 0.25f, 8,   70 };
 		private static float[]  cCS_7 = {11, 0.4f, 12,   70 };
 		private static float[]  cCS_8 = {12, 0.4f, 18,   70 };
	}
}
