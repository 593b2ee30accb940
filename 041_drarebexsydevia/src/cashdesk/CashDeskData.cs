/*
 * Groups cash desk streams by model. The constructor creates one pattern per model (six) and an
 * empty list at the same index. addCashDesk adds a stream to the list whose pattern has the same
 * two Ulongs and ignores it when none match.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace drarebex.sydevia.cashdesk {
	
	public class CashDeskData {
		private const string FILENAME = "CashDesk.dat";

		public List<Stream> Patterns;

		public List<List<Stream>> Items;
		
		public CashDeskData() {
			Patterns = new List<Stream>();
			
			Patterns.Add(new StreamM());
			Patterns.Add(new StreamL());
			Patterns.Add(new StreamXL());
			Patterns.Add(new StreamDual());
			Patterns.Add(new StreamLMax());
			Patterns.Add(new StreamXLMax());
			
			Items = new List<List<Stream>>();
			
			for (int i = 0; i < Patterns.Count; ++i) {
				List<Stream> l = new List<Stream>();
				Items.Add(l);
			}
		}
		
		public void addCashDesk(Stream cd) {
			ulong[] ul = cd.Ulongs;
			for (int i = 0; i < Patterns.Count; ++i) {
				Stream sd = Patterns[i];
				ulong[] ulSd = sd.Ulongs;
				if (ulSd[0] == ul[0] && ulSd[1] == ul[1]) {
					Items[i].Add(cd);
					return;
				}
			}
		}
	}
}
