// Stand-in for the Guardant dongle API (a USB licence key and its driver), with only the calls
// 004_bCutter makes. It finds no dongle: every call after start-up answers "dongle not found" and
// reads nothing, so the program's licence check keeps it in demo mode.
namespace Guardant
{
	/// <summary>Where to look for dongles.</summary>
	public enum GrdFMR { Local = 1, Remote = 2 }

	/// <summary>Handle modes.</summary>
	public enum GrdCHM { SingleThread = 0, MultiThread = 1 }

	/// <summary>Login modes.</summary>
	public enum GrdLM { PerStation = 0, PerHandle = 1, PerProcess = 2 }

	/// <summary>Addresses in the dongle's system memory.</summary>
	public enum GrdSAM { Type = 22 }

	/// <summary>Addresses in the dongle's user memory.</summary>
	public enum GrdUAM { }

	/// <summary>Answers of the calls.</summary>
	public enum GrdE { OK = 0, DongleNotFound = 7, NotLoggedIn = 15 }

	/// <summary>A handle to a (never found) dongle.</summary>
	public class Handle
	{
		internal bool LoggedIn;
	}

	public static class GrdApi
	{
		public static GrdE GrdStartup(GrdFMR mode)
		{
			return GrdE.OK;
		}

		public static Handle GrdCreateHandle(GrdCHM mode)
		{
			return new Handle();
		}

		public static GrdE GrdSetAccessCodes(Handle handle, uint publicCode, uint readCode)
		{
			return GrdE.OK;
		}

		/// <summary>No dongle is attached, so the login fails.</summary>
		public static GrdE GrdLogin(Handle handle, GrdLM mode)
		{
			handle.LoggedIn = false;
			return GrdE.DongleNotFound;
		}

		public static GrdE GrdRead(Handle handle, GrdSAM address, out short value)
		{
			value = 0;
			return GrdE.NotLoggedIn;
		}

		public static GrdE GrdRead(Handle handle, GrdUAM address, out uint value)
		{
			value = 0;
			return GrdE.NotLoggedIn;
		}
	}
}
