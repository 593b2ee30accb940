/*
 * Exception carrying an ErrorLevel in its state field, set by the internal constructor.
 */
using System;

namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
    [Serializable]
    public class BlockBoardException : Exception
    {
        public ErrorLevel state;
        internal BlockBoardException(ErrorLevel error)
        {
            state = error;
        }
    }
}
