/*
 * Exception type that carries only a message and adds no state.
 */
using System;

namespace CyteRel.Plugins.Standard
{
    public class Error : Exception
    {
        public Error(string message)
            : base(message)
        {
        }
    }
}
