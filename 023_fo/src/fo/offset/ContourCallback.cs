/*
 * Gathers the contours reported through DCallback into arrays of doubles. ContourStart clears a
 * byte buffer, each Vector call appends x, y and 0 to it, and ContourEnd reads the buffer back as
 * one flat array of points and stores it. The stored contours stay until reset and are read by
 * index.
 */
using OFFSETCONTLib;
using drarebex.geom;
using drarebex.util;

namespace fo.offset
{
    public class ContourCallback : DCallback
    {
        private System.Collections.Generic.List<double[]> data;
        /// <summary>
        /// Scratch buffer for the current contour; it is cleared by ContourStart, not by reset.
        /// </summary>
        private SupportClass.MemoryStream ms;

        public ContourCallback()
        {
            this.ms = new SupportClass.MemoryStream();
            this.data = new System.Collections.Generic.List<double[]>();
        }

        #region DCallback Members

        public virtual void ContourStart()
        {
            ms.SetLength(0);
        }

        public virtual void ContourEnd()
        {
            // A contour with no vectors is not stored, so indices count only non-empty contours.
            if (ms.Length <= 0)
                return;
            ms.Position = 0;
            // Each double takes 8 bytes, so e.g. 4 vectors make 12 doubles in 96 bytes.
            double[] tmp = ms.ReadDoubles((int)((ms.Length) / 8));
            data.Add(tmp);
        }

        public virtual void Vector(double x, double y)
        {
            ms.WriteDouble(x);
            ms.WriteDouble(y);
            // z is always 0, giving three doubles per point.
            ms.WriteDouble(0);
        }

        #endregion

        public virtual int getContourCount()
        {
            return data.Count;
        }

        public virtual double[] getContour(int index)
        {
            // An out-of-range index yields null.
            if ((index < 0) || (index >= this.data.Count))
                return null;
            double[] tmp1 = this.data[index];
            int tmp1length = tmp1.Length;
            // The returned array is new and three doubles longer than the stored contour.
            double[] tmp2 = new double[tmp1length + 3];
            for (int i = 0; i < tmp1length; i++)
                tmp2[i] = tmp1[i];
            Vectmatr.vectCopy(tmp2, tmp1, tmp1length);
            return tmp2;
        }

        public virtual void reset()
        {
            this.data.Clear();
        }
    }
}
