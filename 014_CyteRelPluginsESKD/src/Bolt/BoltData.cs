/*
 * Holds rows of set-screw dimension data, with one class per screw kind. Each class is built from
 * a flat float array whose positions map to its fields in a fixed order. A caller passes one row
 * to a constructor, which copies the values out by index. The per-instance float lists start
 * empty, and no constructor adds to them. The index order differs between classes, so a row must
 * be laid out for the class that receives it.
 */
using System.Collections.Generic;

namespace CyteRel.Plugins.ESKD.Bolt
{
  class SlottedSetScrew
  {
    internal float d;
    internal float p;
    internal float n;
    internal float t;
    internal float dt;
    internal float dr;
    internal float dz;
    internal float z;
    internal float df;
    internal float l1min;
    internal float l1max;
    internal float l2min;
    internal float l2max;
    internal float l3min;
    internal float l3max;
    internal float l4min;
    internal float l4max;
    internal float r1;
    
    /// <summary>
    /// Each instance gets its own empty lists; nothing in this class adds to them.
    /// </summary>
    internal List<float> l1 = new List<float>();
    internal List<float> l2 = new List<float>();
    internal List<float> l3 = new List<float>();
    internal List<float> l4 = new List<float>();

    /// <summary>
    /// Reads indices 0 through 17 only, so data needs at least 18 elements or the indexing throws
    /// IndexOutOfRangeException; extra elements are ignored and the array itself is not kept.
    /// </summary>
    internal SlottedSetScrew(float[] data)
    {
      d = data[0];
      p = data[1];
      n = data[2];
      t = data[3];
      dt = data[4];
      dr = data[5];
      dz = data[6];
      z = data[7];
      df = data[8];
      l1min = data[9];
      l1max = data[10];
      l2min = data[11];
      l2max = data[12];
      l3min = data[13];
      l3max = data[14];
      l4min = data[15];
      l4max = data[16];
      // Here r1 comes last, after the min/max pairs, whereas HexagonalSocketSetScrew reads r1
      // before its pairs.
      r1 = data[17];
    }
  }

  class HexagonalSocketSetScrew
  {
    internal float d;
    internal float p;
    internal float s;
    internal float t;
    internal float bD;
    internal float dt;
    internal float dr;
    internal float dz;
    internal float z;
    internal float r1;
    internal float l1min;
    internal float l1max;
    internal float l2min;
    internal float l2max;
    internal float l3min;
    internal float l3max;

    internal List<float> l1 = new List<float>();
    internal List<float> l2 = new List<float>();
    internal List<float> l3 = new List<float>();

    /// <summary>
    /// Reads indices 0 through 15, so data needs at least 16 elements; a row laid out for
    /// SlottedSetScrew would put values in the wrong fields here.
    /// </summary>
    internal HexagonalSocketSetScrew(float[] data)
    {
      d = data[0];
      p = data[1];
      s = data[2];
      t = data[3];
      bD = data[4];
      dt = data[5];
      dr = data[6];
      dz = data[7];
      z = data[8];
      // r1 sits at index 9, ahead of the l1min through l3max pairs at indices 10 to 15.
      r1 = data[9];
      l1min = data[10];
      l1max = data[11];
      l2min = data[12];
      l2max = data[13];
      l3min = data[14];
      l3max = data[15];
    }
  }

  class SquareHeadSetScrew
  {
    internal float d;
    internal float p;
    internal float s;
    internal float k;
    internal float e;
    internal float dr;
    internal float r1;
    internal float d2;
    internal float lmin;
    internal float lmax;
    internal float l2;

    /// <summary>
    /// A single list instead of numbered ones, matching the single lmin/lmax pair below; it also
    /// starts empty.
    /// </summary>
    internal List<float> list = new List<float>();

    /// <summary>
    /// Reads indices 0 through 10, so data needs at least 11 elements.
    /// </summary>
    internal SquareHeadSetScrew(float[] data)
    {
      d = data[0];
      p = data[1];
      s = data[2];
      k = data[3];
      e = data[4];
      dr = data[5];
      r1 = data[6];
      d2 = data[7];
      lmin = data[8];
      lmax = data[9];
      l2 = data[10];
    }
  }

  class SquareHeadCollarSetScrew
  {
    internal float d;
    internal float p;
    internal float s;
    internal float k;
    internal float e;
    internal float bD;
    internal float k1;
    internal float b;
    internal float k6;
    internal float l1min;
    internal float l1max;
    internal float l2min;
    internal float l2max;
    internal float l3;
    internal float d1;
    internal float r2;

    internal List<float> l1 = new List<float>();
    internal List<float> l2 = new List<float>();

    /// <summary>
    /// Reads indices 0 through 15, so data needs at least 16 elements; l3, d1 and r2 follow the two
    /// min/max pairs.
    /// </summary>
    internal SquareHeadCollarSetScrew(float[] data)
    {
      d = data[0];
      p = data[1];
      s = data[2];
      k = data[3];
      e = data[4];
      bD = data[5];
      k1 = data[6];
      b = data[7];
      k6 = data[8];
      l1min = data[9];
      l1max = data[10];
      l2min = data[11];
      l2max = data[12];
      l3 = data[13];
      d1 = data[14];
      r2 = data[15];
    }
  }

  class HexagonHeadSetScrew
  {
    internal float d;
    internal float p;
    internal float s;
    internal float k;
    internal float l2;
    internal float d1;
    internal float r1;
    internal float d2;
    internal float d3;
    internal float z2;
    internal float lmin;
    internal float lmax;

    internal List<float> list = new List<float>();

    /// <summary>
    /// Reads indices 0 through 11, so data needs at least 12 elements; here lmin and lmax are the
    /// last two values rather than sitting mid-row.
    /// </summary>
    internal HexagonHeadSetScrew(float[] data)
    {
      d = data[0];
      p = data[1];
      s = data[2];
      k = data[3];
      l2 = data[4];
      d1 = data[5];
      r1 = data[6];
      d2 = data[7];
      d3 = data[8];
      z2 = data[9];
      lmin = data[10];
      lmax = data[11];
    }
  }
}
