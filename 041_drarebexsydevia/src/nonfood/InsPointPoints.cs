/*
 * Keeps a set of 3D candidate points for insertion and picks the one closest to a screen position.
 * Each PointObj holds its coordinates in object space (p), a world copy (pWrd) derived through the
 * owner's m_tf, and integer screen coordinates (pScr) that are filled only while searching.
 * addPoint and read compute pWrd right away, and updateObjectTform recomputes it for every point
 * and replaces m_tf. getBytes and read share one grouped layout: a 0, the element name, group 10
 * with the point count, one child record per point, then -1.
 */
using System;
using System.Collections;

using CyteRel.bCAD4;

namespace drarebex.sydevia.nonfood {

    public class InsPointPoints : InsPoint {

        /// <summary>
        /// One stored point; both constructors create p, pWrd and pScr with length 3, and pScr is
        /// only meaningful after toScreenCoord.
        /// </summary>
        private class PointObj {
            private void InitBlock( InsPointPoints enclosingInstance ) {
                this.enclosingInstance = enclosingInstance;
            }

            public InsPointPoints Enclosing_Instance {
                get {
                    return enclosingInstance;
                }
            }

            private InsPointPoints enclosingInstance;
            internal double[] p;
            internal double[] pWrd;
            internal int[] pScr;

            public PointObj( InsPointPoints enclosingInstance ) {
                InitBlock( enclosingInstance );
                p = new double[3];
                pWrd = new double[3];
                pScr = new int[3];
            }

            public PointObj( InsPointPoints enclosingInstance, double[] s ) {
                InitBlock( enclosingInstance );
                // Copies the first three components of s, so later changes to the caller's array
                // do not move the point; s needs at least three elements.
                double[] tmp = new double[3];
                tmp[0] = s[0];
                tmp[1] = s[1];
                tmp[2] = s[2];
                this.p = tmp;
                pWrd = new double[3];
                pScr = new int[3];
            }

            public virtual void toWrdCoord( Tform tf ) {
                tf.tformVector( pWrd, p, true );
            }


            /// <summary>
            /// Depends on pWrd being current, because the projection starts from the world copy,
            /// not from p.
            /// </summary>
            public virtual void toScreenCoord( Tform tf ) {
                double[] coord = new double[3];
                tf.tformVector( coord, pWrd, false );
                Enclosing_Instance.convertToIntCoord( pScr, coord );
            }

            /// <summary>
            /// Child record: a 0, childObjName, groups 100 to 102 for x, y and z of p, then -1. The
            /// world copy is not written; the owner's read rebuilds it.
            /// </summary>
            public virtual void write( SupportClass.MemoryStream ms ) {
                ms.WriteInt( 0 );
                ms.WriteString( childObjName );
                Utils.writeDouble( ms, 100, p[0] );
                Utils.writeDouble( ms, 101, p[1] );
                Utils.writeDouble( ms, 102, p[2] );
                ms.WriteInt( -1 );
            }

            /// <summary>
            /// Reads groups until -1. A component whose group is missing keeps 0, unknown groups
            /// are skipped, and any exception turns into false.
            /// </summary>
            public virtual bool read( SupportClass.MemoryStream ms ) {
                int group;
                try {
                    while ( ( group = ms.ReadInt() ) != -1 ) {
                        switch ( group ) {
                            case 100:
                                p[0] = ms.ReadDouble();
                                break;
                            case 101:
                                p[1] = ms.ReadDouble();
                                break;
                            case 102:
                                p[2] = ms.ReadDouble();
                                break;
                            default:
                                ElementReader.readWithSkip( group, ms );
                                break;
                        }
                    }
                }
                catch ( Exception ) {
                    return false;
                }
                return true;
            }
        }

        internal const String objName = "InsPointPoints";
        private const String childObjName = "PointObj";
        private ArrayList m_list;

        public InsPointPoints( Tform objTf )
            : base( objTf ) {
            m_list = new ArrayList();
        }

        /// <summary>
        /// The count in group 10 is written before the children because read uses it to know how
        /// many child records follow.
        /// </summary>
        public override byte[] getBytes() {
            SupportClass.MemoryStream ms = new SupportClass.MemoryStream();
            ms.WriteInt( 0 );
            ms.WriteString( objName );
            Utils.writeInt( ms, 10, m_list.Count );
            IEnumerator e = m_list.GetEnumerator();
            while ( e.MoveNext() )
                ( (PointObj)e.Current ).write( ms );
            ms.WriteInt( -1 );
            return Utils.getBytes( ms );
        }

        protected internal override bool read( SupportClass.MemoryStream data ) {
            try {
                int group;
                while ( ( group = data.ReadInt() ) != -1 ) {
                    switch ( group ) {
                        case 10:
                            int size, i;
                            for ( size = data.ReadInt(), i = 0; i < size; i++ ) {
                                // Every child must carry childObjName; the first mismatch or
                                // failed child read rejects the whole element.
                                if ( !ElementReader.getElementName( data ).Equals( childObjName ) )
                                    return false;
                                PointObj p = new PointObj( this );
                                if ( !p.read( data ) )
                                    return false;
                                // pWrd is rebuilt with the current m_tf because the stream holds
                                // only object coordinates.
                                p.toWrdCoord( m_tf );
                                m_list.Add( p );
                            }
                            break;
                        default:
                            ElementReader.readWithSkip( group, data );
                            break;
                    }
                }
                // An element with no points counts as invalid, which also rejects a stream that
                // has no group 10.
                if ( m_list.Count == 0 )
                    return false;
            }
            catch ( Exception ) {
                return false;
            }
            return true;
        }

        public virtual void addPoint( double[] p ) {
            PointObj po = new PointObj( this, p );
            po.toWrdCoord( m_tf );
            m_list.Add( po );
        }

        /// <summary>
        /// Only pWrd changes here; p stays in object space. m_tf is then reset to identity and
        /// combined with tf, so later addPoint calls use the new transform.
        /// </summary>
        public override void updateObjectTform( Tform tf ) {
            IEnumerator e = m_list.GetEnumerator();
            while ( e.MoveNext() ) {
                PointObj p = (PointObj)e.Current;
                p.toWrdCoord( tf );
            }
            m_tf.identity();
            m_tf.tformTform( m_tf, tf );
        }

        /// <summary>
        /// Projects wrdPoint to integer screen coordinates the same way the stored points are
        /// projected, then returns the nearest point's world position. Only resDir[0] is set, to
        /// NaN. The list must not be empty, because getNearestPoint then returns null.
        /// </summary>
        public override void getInsertPoint( Tform scrViewTf, double[] wrdPoint, double[] resPoint, double[] resDir ) {
            double[] tmp = new double[3];
            int[] coord = new int[3];
            scrViewTf.tformVector( tmp, wrdPoint, false );
            convertToIntCoord( coord, tmp );
            PointObj p = getNearestPoint( scrViewTf, coord );
            resPoint[0] = p.pWrd[0];
            resPoint[1] = p.pWrd[1];
            resPoint[2] = p.pWrd[2];
            resDir[0] = (double)Double.NaN;
        }

        private double getDistance( PointObj point, int[] coord ) {
            int[] tmp = sub( point.pScr, coord );
            return getLen( tmp );
        }

        /// <summary>
        /// Linear scan that also refreshes pScr of every point with tf. The strict comparison keeps
        /// the earliest point on ties: with distances 5, 3, 3 the second point wins. Returns null
        /// only for an empty list.
        /// </summary>
        private PointObj getNearestPoint( Tform tf, int[] coord ) {
            IEnumerator e = m_list.GetEnumerator();
            PointObj pt;
            PointObj ptRes = null;
            double minDist = Double.MaxValue;
            while ( e.MoveNext() ) {
                pt = (PointObj)e.Current;
                pt.toScreenCoord( tf );
                double dist = getDistance( pt, coord );
                if ( dist < minDist ) {
                    minDist = dist;
                    ptRes = pt;
                }
            }
            return ptRes;
        }
    }
}
