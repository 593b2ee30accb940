/*
 * Records a board that was left out of DXF export together with the reason, and turns that reason
 * into a message string taken from BoardDXFStrings.
 */
using System.ComponentModel;

using fo=CyteRel.Plugins.Furniture;
using proppg=CyteRel.Plugins.Furniture.BoardDXF;


namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
    /// <summary>
    /// IllegalExportBoard ()
    /// </summary>
 	public class IllegalExportBoard
    {

        #region Fields ---------------------------------------------------

        /// <summary>
        /// The board is stored as given, so a null board only fails later, when BoardName is read.
        /// </summary>
        private BaseBoard           m_board;
        /// <summary>
        /// The reason is chosen by the caller, but getReason only handles BAD_OFFSET and
        /// BAD_TABLE_SIZE.
        /// </summary>
        private NoExportReason      m_reason;

        #endregion

        
        #region Methods ==========================================

        /// <summary>
        /// IllegalExportBoard ()
        /// </summary>
        /// <param name="board"></param>
        /// <param name="reason"></param>
        public IllegalExportBoard (BaseBoard board, NoExportReason reason)
        {
            m_board = board;
            m_reason = reason;

        } // IllegalExportBoard ()


        /// <summary>
         /// BoardName ()
        /// </summary>
        /// <returns></returns>
        public virtual string BoardName
        {
            get { return m_board.BoardName; }

        } // BoardName ()


        /// <summary>
        /// getReason ()
        /// </summary>
        /// <returns></returns>
        public virtual string getReason ()
        {
            // Each known reason maps to exactly one message string.
            if (m_reason == NoExportReason.BAD_OFFSET) {
                return proppg.BoardDXFStrings.MSG_ERR_OffsetFailed;
            }
            else if (m_reason == NoExportReason.BAD_TABLE_SIZE) {
                return proppg.BoardDXFStrings.MSG_ERR_TableSizeSmall;
            }
            else {
                // Any other value, such as an integer cast to NoExportReason that is outside the
                // enum, throws InvalidEnumArgumentException instead of returning text.
                throw new InvalidEnumArgumentException ();
            }

        } // getReason ()


        #endregion

    } // public class IllegalExportBoard


} // namespace CyteRel.Plugins.Furniture.DxfWoodworker
