/*
 * Pairs an integer with display text that ToString returns for list controls.
 */
namespace drarebex.sydevia {
	public class CboItem {
		public int Value;
		public string text = string.Empty;
		
		public CboItem(int val, string txt) {
			this.Value = val;
			text = string.Copy(txt);
		}
		
		public override string ToString() {
			return text;
		}
	}
}
