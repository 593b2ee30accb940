/*
 * Empty class that has only a parameterless constructor.
 */
namespace fo.base_Renamed {
    public class SimpleData {
		public SimpleData() {
		}
	}
}
