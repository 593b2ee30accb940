using drarebex.xml;

namespace xml.materials {
    /// Тип направления для тексутуры материала. 
    /// Указываемая величина обозначает направление для тексутры 
    /// материала относительно габаритов изделия.
    public class TextureDirectionType {
		/// Нет направления
		public const int none = 0;
		/// Направление совпадает с длиной изделия
		public const int length = 1;
		/// Направление совпадает с шириной изделия.
		public const int width = 2;
		/// Угловое напрвление.
		public const int angle = 3;
		
		/// <summary>
		/// These strings are the serialized XML text for each direction constant; changing one
		/// changes what getXML writes.
		/// </summary>
		public const string strNone = "None";
		public const string strLength = "Length";
		public const string strWidth = "Width";
		public const string strAngle = "Angle";
		
		/// Название типа (используется при сериализации).
		public static string defTag = "TextureDirection";
		
		/// <summary>
		/// Accepts only 0..3, relying on none through angle staying contiguous with angle as the
		/// highest value.
		/// </summary>
		public static bool valid(int val) {
			return (val >= 0 && val <= TextureDirectionType.angle);
		}
		
		/// Создает SimpleType соответствующий типу направления для тексутуры.
		/// XML:
		/// <TextureDirection>
		/// ... значение: None | Length | Width | Angle
		/// </TextureDirection>
		/// @param id тип направления (TextureDirectionType).
		public static SimpleType getXML(int id) {
            // Any id outside the four constants is written as None rather than rejected.
            string value;
		    if (id==TextureDirectionType.length) {
                value = strLength;
            }
            else if (id==TextureDirectionType.none) {
                value = strNone;
            }
            else if (id==TextureDirectionType.width) {
                value = strWidth;
            }
            else if (id==TextureDirectionType.angle) {
                value = strAngle;
            }
            else {
                value = strNone;
            }
            
			SimpleType st = new SimpleType(defTag, value);
			return st;
		}
	}
}
