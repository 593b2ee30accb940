/*
 * Saves the stairs settings and returns true, or returns false if saving throws any exception.
 */
using System;

namespace CyteRel.Plugins.Standard
{
    class StairsSaving
    {
        public static bool toRegistry()
        {
            try
            {
                Stairs.StairsSettings.Default.Save();
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }
    }
}
