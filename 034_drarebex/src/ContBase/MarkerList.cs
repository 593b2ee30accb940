/*
 * Keeps a list of markers without duplicates as judged by Marker.Equals. Adding a marker equal to
 * one already stored returns the stored one instead of appending.
 */
using ContBase;
using System.Collections.Generic;

namespace ContBase
{
    public class MarkerList : List<Marker>
    {
        public MarkerList()
            : base()
        { }
        /// <summary>
        /// new Marker, entspr. den anderen Listen in CONT gibt zurück den Marker
        /// </summary>
        /// <param name="marker"></param>
        /// <returns></returns>
        public virtual Marker AddNewOnly(Marker marker)
        {
            // The search is linear, so each add takes time in proportion to the list length.
            Marker gMarker = findItem(marker);
            if (gMarker == null)
            {
                Add(marker);
                return marker;
            }
            else
            { // Marker-Element wiedergeben.
                return gMarker;
            }
        }
        private Marker findItem(Marker test)
        {
            // A null marker is never matched, so AddNewOnly appends null every time it is passed.
            if (test == null) { return null; }
            foreach (Marker gMark in this)
            {
                if (test.Equals(gMark))
                {
                    return gMark;
                }
            }
            return null;
        }
    }
}
