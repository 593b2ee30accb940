using bCutter.DongleSupport;

namespace bCutter
{
	/// <summary>
	/// Reads the licence of the program from its dongle: the feature word that Licence tests.
	/// Without a dongle nothing is read and the word stays 0, the demo.
	/// </summary>
	public class LibViwer
	{
		public static uint _info;

		public void ReadLicence()
		{
			_info = new Dongle().get_DongleMachineInfo();
		}
	}
}
