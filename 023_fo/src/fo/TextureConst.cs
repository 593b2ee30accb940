/*
 * Integer codes for texture direction: along, across, or no direction.
 */
namespace fo {
	public class TextureConst {
		public const int TEXTURE_ALONG = 1;
		public const int TEXTURE_ACROSS = 2;
		public const int TEXTURE_NO_DIR = -1;
	}
}
