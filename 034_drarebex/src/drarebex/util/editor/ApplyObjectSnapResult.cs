using System;

namespace drarebex.util.editor
{
    /// <summary>
    /// Common object snap result flags.
    /// </summary>
    public class ApplyObjectSnapResult
    {
        /// <summary>
        /// NULL Snap result.
        /// </summary>
        public const int snp_null = 0;
        /// <summary>
        /// Grid snap result.
        /// </summary>
        public const int snp_grid = 1;
        /// <summary>
        /// Object snap result.
        /// </summary>
        public const int snp_obj = 16;
        /// <summary>
        /// Align object snap result.
        /// </summary>
        public const int snpAlign = 32;
        /// <summary>
        /// X align object snap result.
        /// </summary>
        public const int snpAlignX = 64;
        /// <summary>
        /// Y align object snap result.
        /// </summary>
        public const int snpAlignY = 128;
        /// <summary>
        /// Round object snap result.
        /// </summary>
        public const int snpRound = 256;
        /// <summary>
        /// Ortho object snap result.
        /// </summary>
        public const int snp_ortho = 512;

		  /// <summary>
		  /// Combined mask of align, X, Y and round. The sum equals a bitwise OR only because each
		  /// value is a distinct single bit: 32+128+64+256 = 480.
		  /// </summary>
		  public const int snp_align = snpAlign + snpAlignY + snpAlignX + snpRound;
    }
}
