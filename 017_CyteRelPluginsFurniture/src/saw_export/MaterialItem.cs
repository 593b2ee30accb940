/*
 * Groups export boards under one material, keeping the boards and the distinct object IDs they
 * carry; _mode is stored as given.
 */
using System;
using System.Collections.Generic;

namespace CyteRel.Plugins.Furniture.saw_export
{
    public class MaterialItem
    {
        public fo.Material _material;
        public List<ExportBoard> _boardList;

        public List<Int32> _boardID;
        public Int32 _mode = 1;

        public MaterialItem(fo.Material material, Int32 mode)
        {
            _material = material;
            _boardList = new List<ExportBoard>();
            _boardID = new List<Int32>();
            _mode = mode;
        }

        /// <summary>
        /// Adds only IDs that are not yet present, so [3, 5] plus [5, 7] gives [3, 5, 7]; each
        /// check is a linear search.
        /// </summary>
        public void addID(List<Int32> objID)
        {
            for (int i = 0; i < objID.Count; i++)
            {
                Int32 tmp = objID[i];
                if (!_boardID.Contains(tmp))
                {
                    _boardID.Add(tmp);
                }
            }
        }

        /// <summary>
        /// A board whose core material equals this material is added, and m_coreMat must be
        /// non-null since Equals is called on it. With addCover, the board is also added when its
        /// face or back material matches. The Contains checks keep a board that matches on several
        /// layers from being listed twice.
        /// </summary>
        public void addBoard(ExportBoard board, bool addCover)
        {
            if (board.m_coreMat.Equals(_material))
            {
                _boardList.Add(board);
                addID(board._objID);
            }
            if (addCover)
            {
                if (board.m_faceMat != null)
                {
                    if (board.m_faceMat.Equals(_material) && !_boardList.Contains(board))
                    {
                        _boardList.Add(board);
                        addID(board._objID);
                    }
                }
                if (board.m_backMat != null)
                {
                    if (board.m_backMat.Equals(_material) && !_boardList.Contains(board))
                    {
                        _boardList.Add(board);
                        addID(board._objID);
                    }
                }
            }
        }
    }
}
