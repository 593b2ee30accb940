/*
 * Holds three sbyte kind codes, for solid, pocket and undefined, and two 64-bit identifier halves
 * labelled high and low.
 */
using System;


namespace bCADLib.SolidLib
{

	public struct SolidProperties_Fields
	{
		public static readonly sbyte solid = 0;
		public static readonly sbyte pocket = 1;
		public static readonly sbyte undefined = 2;
		public readonly static System.UInt64 hiSolidPrefID = 15614410643004723667; // Hibit
		public readonly static System.UInt64 lowSolidPrefID = 11385945111306273150; // Lowbit

	}

}
