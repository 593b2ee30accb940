/*
 * Serializable exception subclass that only adds a parameterless and a message constructor.
 */
using System;

namespace ContBase {
	[Serializable]
	public class IllegalContourException : Exception {
		public IllegalContourException() {
		}

		public IllegalContourException(string string_Renamed) : base(string_Renamed) {
		}
	}
}
