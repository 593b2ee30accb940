using System;

namespace CyteRel.Plugins.Furniture
{
    /// <summary>
    /// Contains the enumerated value to command the placing machine
    /// </summary>
    public class EnumPlacer
    {
        /// <summary>
        /// Value to command the placing machine to place the shelves
        /// </summary>
        public const Int32 INSERT_SHELF = 1;
        /// <summary>
        /// Value to command the placing machine to place the front boards
        /// </summary>
        public const Int32 INSERT_FRONT_BOARD = 2;
        /// <summary>
        /// Value to command the placing machine to place the profiles
        /// </summary>
        public const Int32 INSERT_PROFILE = 3;
    }
}
