/*
 * Defines the shared behavior of edge profiles. A single edge holds numeric parameters, a name and
 * a board thickness, while a group edge holds a list of child edges and pushes its thickness down
 * to them. Lookups by type GUID, legacy index, name or parameter values walk the child list and
 * descend into each child's own list. Reading uses either a legacy index-based record or a
 * GUID-tagged record of id-prefixed fields, chosen by the static m_oldType flag; writing uses only
 * the GUID-tagged form. Drawing runs a fixed sequence in createDrawing around the subclass's
 * createPath and createDimension, and getEdge, fromEdge and CreateByEdge convert to and from the
 * Edge record.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using CyteRel.bCAD4;
using ContBase;
using drarebex.util;

using dim;
using CyteRel.Plugins.Furniture;

namespace fo.Edges {
    public abstract class EdgeBase : IEdge {
        /// <summary>
        /// Arbitrary object attached to this edge; getEdgeTree stores its tree node here when
        /// asked, and AttachedObj exposes it.
        /// </summary>
        protected internal object m_obj;
        /// <summary>
        /// Static, so it switches read between the legacy and GUID-tagged formats for every edge
        /// instance at once.
        /// </summary>
        protected internal static bool m_oldType;
        /// <summary>
        /// Number of parameters a single edge takes. It is -1 until a subclass sets it, and
        /// parameter arrays are checked against it or compared over it.
        /// </summary>
        protected internal int m_paramQty;
        /// <summary>
        /// Board thickness. NaN means not set yet, which makes SuitableEdge fail and getEdge return
        /// null.
        /// </summary>
        protected internal double m_boardT;
        protected internal bool m_rotated;
        /// <summary>
        /// Set when this instance is a container of child edges; subclasses report it through
        /// GroupEdge, and readNew sets it when it meets a child list.
        /// </summary>
        protected internal bool m_group;
        /// <summary>
        /// Children of a group. Single edges keep it empty, because addEdge, setEdges and
        /// removeEdge do nothing unless GroupEdge is true.
        /// </summary>
        protected internal List<IEdge> m_childEdges;
        /// <summary>
        /// Type GUID. It stays empty until a subclass assigns EdgeID, and an empty GUID never
        /// matches anything in isGuidEquals.
        /// </summary>
        protected internal Guid _typeID = Guid.Empty;
        protected internal string m_name = string.Empty;

        protected internal abstract ContPath createPath( double[] bp, double scale, bool mirrorX, bool mirrorY );
        protected internal abstract int[] createDimension( double[] bp, double scale, bool mirrorX, bool mirrorY, DimensionDraw dimD );
        protected internal abstract double[] getDrawingGabarit( double scale );
        public abstract double MinimumBoardThickness { get; }
        public abstract bool setParameters( double[] val );
        public abstract int OldINdex { get; }
        public abstract IEdge getEdgeForParameters();
        public abstract EdgeDimOut getEdgeDimensionOut( bool mirrorX, bool mirrorY, double scale, DimensionParam dimP );
        public abstract IEdge Copy();
        public abstract Image EdgePicture { get; }
        public abstract double[] getParameters();
        public abstract bool Editable { get; }
        public abstract bool GroupEdge { get; }
        public abstract bool isSuitableForThickness( double val );
        public abstract string[] ParametersName();
        public abstract void init();

        public EdgeBase() {
            m_paramQty = -1;
            _typeID = Guid.Empty;
            m_boardT = double.NaN;
            m_rotated = false;
            m_childEdges = new List<IEdge>();
        }

        public int ParametersCount {
            get { return m_paramQty; }
            set { m_paramQty = value; }
        }

        /// <summary>
        /// Gives each parameter the base type code 1; returns null when there are no parameters.
        /// Subclasses may OR extra bits onto these codes.
        /// </summary>
        public virtual int[] ParametersType() {
            if( ParametersCount == 0 ) {
                return null;
            }
            int[] res = new int[ParametersCount];
            for( int i = 0; i < res.Length; i++ ) {
                res[i] = 1;
            }
            return res;
        }

        public virtual bool verifyEdge( ref string errorStr ) {
            return true;
        }

        /// <summary>
        /// Sets the thickness here and recursively on every child, so a whole tree shares one
        /// thickness.
        /// </summary>
        public virtual void setBoardThickness( double val ) {
            m_boardT = val;
            for( int i = 0; i < m_childEdges.Count; i++ ) {
                m_childEdges[i].setBoardThickness( val );
            }
        }

        public bool Rotated {
            get { return m_rotated; }
            set { m_rotated = value; }
        }

        public Image RotatedImage {
            get {
                if( m_rotated ) {
                    return foIMG._checked;
                }
                return foIMG.empty;
            }
        }

        public Guid EdgeID {
            get { return _typeID; }
            // An empty GUID is rejected with ArgumentException, so once set the type ID stays
            // non-empty.
            set {
                if( value == Guid.Empty ) {
                    throw new ArgumentException();
                }
                _typeID = value;
            }
        }

        public virtual string Name {
            get { return m_name; }
            // Stores a copy of the string; null passes through as null.
            set { m_name = value == null ? null : string.Copy( value ); }
        }

        public virtual List<IEdge> getChildEdges() {
            return m_childEdges;
        }

        /// <summary>
        /// Empty GUIDs never match, not even each other, so an edge without a type ID is never
        /// found or counted as equal.
        /// </summary>
        private static bool isGuidEquals( Guid g1, Guid g2 ) {
            if( g1 == Guid.Empty || g2 == Guid.Empty ) {
                return false;
            }
            return g1 == g2;
        }

        /// <summary>
        /// Tests this edge first. Children are searched only when this is a group that is not
        /// editable, depth first, and the first hit in list order wins.
        /// </summary>
        public virtual IEdge find( Guid guid ) {
            if( isGuidEquals( _typeID, guid ) ) {
                return this;
            }
            if( GroupEdge && !Editable ) {
                for( int i = 0; i < m_childEdges.Count; i++ ) {
                    IEdge edge = m_childEdges[i].find( guid );
                    if( edge != null ) {
                        return edge;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same depth-first search, but by legacy index, and it descends into any group whether
        /// editable or not.
        /// </summary>
        public virtual IEdge find( int oldType ) {
            if( OldINdex == oldType ) {
                return this;
            }
            if( GroupEdge ) {
                for( int i = 0; i < m_childEdges.Count; i++ ) {
                    IEdge edge = m_childEdges[i].find( oldType );
                    if( edge != null ) {
                        return edge;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Looks for an edge with the same type GUID as test. Each candidate's own children are
        /// searched before the candidate itself, which must then have an equal name and equal
        /// parameters over this object's first m_paramQty values. Returns null when this is not a
        /// group. If any candidate throws, for example on a null name or a short parameter array,
        /// the whole search ends with null.
        /// </summary>
        private IEdge find( List<IEdge> list, IEdge test, double[] param ) {
            if( !GroupEdge ) {
                return null;
            }
            if( list == null ) {
                return null;
            }
            for( int i = 0; i < list.Count; i++ ) {
                IEdge edge = list[i];
                try {
                    if( edge.EdgeID != test.EdgeID ) {
                        continue;
                    }
                    if( edge.AllEdges != null && edge.AllEdges.Count > 0 ) {
                        IEdge child = find( edge.AllEdges, test, param );
                        if( child != null ) {
                            return child;
                        }
                    }
                    if( !edge.Name.Equals( test.Name ) ) {
                        continue;
                    }
                    bool same = true;
                    double[] values = edge.getParameters();
                    // Tolerance of 0.001: 10.0004 and 10.0 count as equal, 10.002 and 10.0 do not.
                    for( int j = 0; j < m_paramQty; j++ ) {
                        if( Math.Abs( values[j] - param[j] ) > 0.001 ) {
                            same = false;
                            break;
                        }
                    }
                    if( same ) {
                        return edge;
                    }
                } catch( Exception ) {
                    return null;
                }
            }
            return null;
        }

        public virtual IEdge find( IEdge test, double[] param ) {
            return find( m_childEdges, test, param );
        }

        /// <summary>
        /// Name-based variant. Each candidate is checked by name and parameters before its
        /// children, the reverse of the GUID-based order, and type GUIDs are not compared.
        /// </summary>
        private IEdge find( List<IEdge> list, string test, double[] param ) {
            if( !GroupEdge ) {
                return null;
            }
            if( list == null ) {
                return null;
            }
            for( int i = 0; i < list.Count; i++ ) {
                IEdge edge = list[i];
                try {
                    bool same = edge.Name.Equals( test );
                    double[] values = same ? edge.getParameters() : null;
                    for( int j = 0; same && j < m_paramQty; j++ ) {
                        if( Math.Abs( values[j] - param[j] ) > 0.001 ) {
                            same = false;
                            break;
                        }
                    }
                    if( same ) {
                        return edge;
                    }
                } catch( Exception ) {
                    return null;
                }
                // A candidate's children are searched only after the candidate itself failed to
                // match; an exception on the candidate has already ended the search.
                if( edge.AllEdges != null && edge.AllEdges.Count > 0 ) {
                    IEdge child = find( edge.AllEdges, test, param );
                    if( child != null ) {
                        return child;
                    }
                }
            }
            return null;
        }

        public virtual IEdge find( string test, double[] param ) {
            return find( m_childEdges, test, param );
        }

        /// <summary>
        /// Builds one tree node per edge, following the child hierarchy. With setToObj, every edge
        /// in the subtree also stores its node in m_obj so it can reach that node later.
        /// </summary>
        public virtual TreeNodeEdge getEdgeTree( bool setToObj ) {
            TreeNodeEdge node = new TreeNodeEdge( Name );
            node.EdgeObject = this;
            if( setToObj ) {
                m_obj = node;
            }
            for( int i = 0; i < m_childEdges.Count; i++ ) {
                node.Nodes.Add( m_childEdges[i].getEdgeTree( setToObj ) );
            }
            return node;
        }

        /// <summary>
        /// A null array is valid only for edges that take no parameters (count 0 or the unset -1);
        /// otherwise the lengths must match exactly.
        /// </summary>
        protected internal virtual bool isValidParamQty( double[] param ) {
            if( param == null ) {
                return m_paramQty < 1;
            }
            return m_paramQty == param.Length;
        }

        /// <summary>
        /// Legacy record: index, child count, parameter count, then a name and a parameter array
        /// for each child. Any mismatch or exception rewinds to the start so another reader can
        /// try. Children come from getEdgeForParameters and go through addEdge, which ignores them
        /// unless this is a group.
        /// </summary>
        private bool readOld( IDataStream stream ) {
            long pos = stream.GetPosition();
            bool res = true;
            try {
                int index = stream.ReadInt();
                if( index != OldINdex ) {
                    stream.SetPosition( pos );
                    return false;
                }
                int count = stream.ReadInt();
                int paramCount = stream.ReadInt();
                if( paramCount != ParametersCount ) {
                    stream.SetPosition( pos );
                    return false;
                }
                for( int i = 0; i < count; i++ ) {
                    IEdge edge = getEdgeForParameters();
                    edge.Name = stream.ReadString();
                    edge.setParameters( stream.ReadDoubles( paramCount ) );
                    addEdge( edge );
                }
            } catch( Exception ) {
                res = false;
                stream.SetPosition( pos );
            }
            return res;
        }

        /// <summary>
        /// Hook for field ids a subclass adds to the GUID-tagged format. Returning false makes
        /// readNew skip the rest of a sized record.
        /// </summary>
        protected internal virtual bool readSpecificEdgeData( IDataStream stream, int id ) {
            return false;
        }

        /// <summary>
        /// GUID-tagged record: two ulongs holding the type GUID, an int size, then id-prefixed
        /// fields ending in -1. A GUID mismatch rewinds and returns false so the caller can try
        /// another type.
        /// </summary>
        private bool readNew( IDataStream stream ) {
            bool res = true;
            long pos = stream.GetPosition();
            try {
                ulong[] guid = bCAD.guidUlongs( _typeID );
                ulong g0 = stream.ReadULong();
                ulong g1 = stream.ReadULong();
                // The non-short-circuit & evaluates both comparisons, and both halves of the GUID
                // must match.
                if( g0 == guid[0] & g1 == guid[1] ) {
                    int size = stream.ReadInt();
                    bool noSize = size == -1;
                    if( !noSize ) {
                        // For a sized record, pos becomes the position just past the closing -1:
                        // past the size int, then size bytes of fields, then 4 bytes of
                        // terminator. From here on, an exception rewinds to that point, which
                        // leaves the stream after the record.
                        pos = stream.GetPosition() + size + 4L;
                    }
                    int id;
                    while( ( id = stream.ReadInt() ) != -1 ) {
                        switch( id ) {
                            case 1:
                                Name = stream.ReadString();
                                break;
                            case 2:
                                // Field 2 carries its own count before the doubles. That length is
                                // not checked here; setParameters decides whether to accept it.
                                setParameters( stream.ReadDoubles( stream.ReadInt() ) );
                                break;
                            // int.MaxValue marks a child list. This instance becomes a group and
                            // drops its existing children. Each child is then read recursively
                            // into a fresh single edge, and children whose read fails are not
                            // added.
                            case int.MaxValue:
                                m_group = true;
                                m_childEdges.Clear();
                                int count = stream.ReadInt();
                                for( int i = 0; i < count; i++ ) {
                                    IEdge edge = getEdgeForParameters();
                                    if( edge.read( stream ) ) {
                                        addEdge( edge );
                                    }
                                }
                                break;
                            default:
                                // An id that no reader handles jumps to pos - 4, the closing -1,
                                // so the loop ends and the remaining fields are skipped. Group
                                // records carry size -1, so for them the jump is not taken and
                                // reading goes on from the current position.
                                if( !noSize && !readSpecificEdgeData( stream, id ) ) {
                                    stream.SetPosition( pos - 4L );
                                }
                                break;
                        }
                    }
                } else {
                    res = false;
                    stream.SetPosition( pos );
                }
            } catch( Exception ) {
                res = false;
                stream.SetPosition( pos );
            }
            return res;
        }

        public virtual bool read( IDataStream stream ) {
            if( m_oldType ) {
                return readOld( stream );
            }
            return readNew( stream );
        }

        /// <summary>
        /// Writes field 1 (name) and field 2 (parameters), the ids readNew handles. Subclasses can
        /// add fields that readSpecificEdgeData reads back.
        /// </summary>
        protected internal virtual void writeEdgeBody( IDataStream stream ) {
            SimpleData.writeSimpleData( stream, 1, Name );
            SimpleData.writeSimpleData( stream, 2, getParameters() );
        }

        public virtual bool write( IDataStream stream ) {
            // Groups are written unsized: GUID, size -1, the child-list marker with the count,
            // each child's own record, then the closing -1.
            if( GroupEdge ) {
                stream.WriteULongs( bCAD.guidUlongs( _typeID ) );
                stream.WriteInt( -1 );
                SimpleData.writeSimpleData( stream, int.MaxValue, m_childEdges.Count );
                for( int i = 0; i < m_childEdges.Count; i++ ) {
                    m_childEdges[i].write( stream );
                }
                stream.WriteInt( -1 );
            } else {
                // A single edge is built in a buffer first so its size can be patched in
                // afterwards: 16 GUID bytes, a 0 placeholder at offset 16, the fields, then -1.
                SupportClass.MemoryStream buffer = new SupportClass.MemoryStream();
                buffer.WriteULongs( bCAD.guidUlongs( _typeID ) );
                buffer.WriteInt( 0 );
                writeEdgeBody( buffer );
                buffer.WriteInt( -1 );
                // The size counts only the field bytes: total length minus 16 for the GUID, 4 for
                // the size slot and 4 for the terminator. With 40 bytes of fields the buffer is 64
                // long, and 40 is written back at offset 16.
                int size = (int)( (System.IO.Stream)buffer ).Length - 24;
                ( (System.IO.Stream)buffer ).Position = 16L;
                buffer.WriteInt( size );
                SimpleData.writeStream( stream, buffer );
            }
            return true;
        }

        /// <summary>
        /// The child takes this group's thickness, which may still be NaN.
        /// </summary>
        public virtual void addEdge( IEdge edge ) {
            if( !GroupEdge ) {
                return;
            }
            if( edge != null ) {
                m_childEdges.Add( edge );
                edge.setBoardThickness( m_boardT );
            }
        }

        /// <summary>
        /// Replaces the children with the given array (null just clears them), then pushes the
        /// current thickness down to all of them.
        /// </summary>
        public virtual void setEdges( IEdge[] data ) {
            if( !GroupEdge ) {
                return;
            }
            m_childEdges.Clear();
            if( data != null ) {
                m_childEdges.AddRange( data );
            }
            setBoardThickness( m_boardT );
        }

        /// <summary>
        /// Indexes outside the list are ignored.
        /// </summary>
        public virtual void removeEdge( int idx ) {
            if( !GroupEdge ) {
                return;
            }
            if( idx >= 0 && idx < m_childEdges.Count ) {
                m_childEdges.RemoveAt( idx );
            }
        }

        public virtual List<IEdge> AllEdges {
            get { return m_childEdges; }
        }

        /// <summary>
        /// Gives each parameter a lower bound of 0; returns null when there are no parameters.
        /// </summary>
        public virtual double[] getMinimumValidValue() {
            int count = ParametersCount;
            if( count == 0 ) {
                return null;
            }
            double[] res = new double[count];
            for( int i = 0; i < count; i++ ) {
                res[i] = 0d;
            }
            return res;
        }

        /// <summary>
        /// The NaN check comes first, so a subclass's isSuitableForThickness is only asked about a
        /// real thickness.
        /// </summary>
        public virtual bool SuitableEdge() {
            return !double.IsNaN( m_boardT ) && isSuitableForThickness( m_boardT );
        }

        /// <summary>
        /// Builds the Edge record only for a single edge whose thickness is set and suitable; a
        /// null name is stored as empty. Subclasses call this first and then add geometry to the
        /// result.
        /// </summary>
        public virtual Edge getEdge() {
            if( GroupEdge || double.IsNaN( m_boardT ) || !isSuitableForThickness( m_boardT ) ) {
                return null;
            }
            Edge edge = new Edge();
            edge.EdgeTypeID = EdgeID;
            edge.setEdgeParam( getParameters() );
            edge.name = Name;
            if( edge.name == null ) {
                edge.name = string.Empty;
            }
            edge.rotate = Rotated;
            return edge;
        }

        /// <summary>
        /// Parameters are applied first; if setParameters rejects them, the name stays unchanged
        /// and false is returned.
        /// </summary>
        public virtual bool fromEdge( Edge edge ) {
            if( !setParameters( edge.getEdgeParam() ) ) {
                return false;
            }
            Name = edge.name;
            return true;
        }

        /// <summary>
        /// Maps the record's type GUID to a new instance of the matching subclass; an unknown or
        /// empty GUID yields null. m_group is cleared because some subclass constructors start as
        /// groups. Parameters, name and rotation then come from the record, and the result of
        /// fromEdge is not checked.
        /// </summary>
        public static EdgeBase CreateByEdge( Edge edge ) {
            EdgeBase res = null;
            Guid id = edge.EdgeTypeID;
            if( isGuidEquals( id, EdgeSimple.EdgeSimpleGuid ) ) {
                res = new EdgeSimple();
            } else if( isGuidEquals( id, NoParamEdge.NoParamEdgeGuid ) ) {
                res = new NoParamEdge();
            } else if( isGuidEquals( id, EdgeAngle.EdgeAngleGuid ) ) {
                res = new EdgeAngle();
            } else if( isGuidEquals( id, EdgeAngleArc.EdgeAngleArcGuid ) ) {
                res = new EdgeAngleArc();
            } else if( isGuidEquals( id, EdgeLSlant.EdgeLSlantGuid ) ) {
                res = new EdgeLSlant();
            } else if( isGuidEquals( id, EdgeLFacet.EdgeLFacetGuid ) ) {
                res = new EdgeLFacet();
            } else if( isGuidEquals( id, EdgeRLFacet.EdgeRLFacetGuid ) ) {
                res = new EdgeRLFacet();
            } else if( isGuidEquals( id, EdgeRound.EdgeRoundGuid ) ) {
                res = new EdgeRound();
            } else if( isGuidEquals( id, EdgeProminent.EdgeProminentGuid ) ) {
                res = new EdgeProminent();
            } else if( isGuidEquals( id, EdgeAFacet.EdgeAFacetGuid ) ) {
                res = new EdgeAFacet();
            } else if( isGuidEquals( id, EdgeRabbet.EdgeRabbetGuid ) ) {
                res = new EdgeRabbet();
            } else if( isGuidEquals( id, EdgeRabbetRound.EdgeRabbetRoundGuid ) ) {
                res = new EdgeRabbetRound();
            } else if( isGuidEquals( id, EdgeGroove.EdgeGrooveGuid ) ) {
                res = new EdgeGroove();
            } else if( isGuidEquals( id, EdgeGrooveOffset.EdgeGrooveOffsetGuid ) ) {
                res = new EdgeGrooveOffset();
            } else if( isGuidEquals( id, EdgeGrooveFacet.EdgeGrooveFacetGuid ) ) {
                res = new EdgeGrooveFacet();
            } else if( isGuidEquals( id, EdgeGrooveFacet2.EdgeGrooveFacet2Guid ) ) {
                res = new EdgeGrooveFacet2();
            } else if( isGuidEquals( id, EdgeTenon.EdgeTenonGuid ) ) {
                res = new EdgeTenon();
            } else if( isGuidEquals( id, EdgeTenonOffset.EdgeTenonOffsetGuid ) ) {
                res = new EdgeTenonOffset();
            } else if( isGuidEquals( id, EdgeSimpleHollow.EdgeSimpleHollowGuid ) ) {
                res = new EdgeSimpleHollow();
            } else if( isGuidEquals( id, EdgeCompleteGroove.EdgeCompleteGrooveGuid ) ) {
                res = new EdgeCompleteGroove();
            } else if( isGuidEquals( id, EdgeCompleteRound.EdgeCompleteRoundGuid ) ) {
                res = new EdgeCompleteRound();
            } else if( isGuidEquals( id, EdgeFreeBoard.EdgeFreeBoardGuid ) ) {
                res = new EdgeFreeBoard();
            } else if( isGuidEquals( id, EdgeFormMilling.EdgeFormMillingGuid ) ) {
                res = new EdgeFormMilling();
            } else if( isGuidEquals( id, EdgeSlot.EdgeSlotGuid ) ) {
                res = new EdgeSlot();
            }
            if( res != null ) {
                res.m_group = false;
                res.fromEdge( edge );
                res.Rotated = edge.rotate;
            }
            return res;
        }

        public object AttachedObj {
            get { return m_obj; }
            set { m_obj = value; }
        }

        /// <summary>
        /// Only two single edges can be equal. They need the same non-empty type GUID, the same
        /// parameter count, parameters within 0.001, and names equal according to
        /// FurUtil.compareObjects.
        /// </summary>
        public virtual bool isEqualsTo( IEdge edge ) {
            if( m_group || edge.GroupEdge ) {
                return false;
            }
            if( !isGuidEquals( EdgeID, edge.EdgeID ) ) {
                return false;
            }
            if( m_paramQty != edge.ParametersCount ) {
                return false;
            }
            double[] p1 = getParameters();
            double[] p2 = edge.getParameters();
            for( int i = 0; i < m_paramQty; i++ ) {
                if( Math.Abs( p1[i] - p2[i] ) > 0.001 ) {
                    return false;
                }
            }
            if( !FurUtil.compareObjects( m_name, edge.Name ) ) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Delegates to isEqualsTo for any IEdge, so the result is false whenever either side is a
        /// group.
        /// </summary>
        public override bool Equals( object obj ) {
            if( !( obj is IEdge ) ) {
                return false;
            }
            try {
                IEdge edge = (IEdge)obj;
                return isEqualsTo( edge );
            } catch( InvalidCastException ) {
                return false;
            }
        }

        /// <summary>
        /// Writes a drawing object id only when it is positive, so failed creations with negative
        /// ids are left out.
        /// </summary>
        protected internal virtual void add_bCAD_Object( IDataStream stream, int id ) {
            if( id > 0 ) {
                stream.WriteInt( id );
            }
        }

        protected internal virtual void add_bCAD_Objects( IDataStream stream, int[] id ) {
            if( id == null ) {
                return;
            }
            for( int i = 0; i < id.Length; i++ ) {
                add_bCAD_Object( stream, id[i] );
            }
        }

        protected internal virtual void setSolidLineStyle() {
            bCAD.setLinePattern( "Solid" );
            bCAD.setLineScale( 1d );
        }

        /// <summary>
        /// Sets the line width, then hatches the path's outline with pattern "ansi31", scale 0.25
        /// and angle 0, and returns the hatch id.
        /// </summary>
        protected internal virtual int createHatch( ContPath path, double lineWidth ) {
            bCAD.setLineWidth( lineWidth );
            double[] shape = path.getShape();
            int res = bCAD.createHatch( shape, "ansi31", 0.25, 0d );
            return res;
        }

        /// <summary>
        /// The break line starts at the base point when mirrored in Y; otherwise it is shifted
        /// right by the drawing box width.
        /// </summary>
        protected internal virtual double[] getBreakLineBasePoint( double[] bp, double scale, bool mirrorY ) {
            double[] res = new double[3] { bp[0], bp[1], bp[2] };
            if( !mirrorY ) {
                double width = getDrawingGabarit( scale )[0];
                res[0] += width;
            }
            return res;
        }

        /// <summary>
        /// Draws a vertical polyline over the full scaled thickness with a small sideways jog at
        /// mid-height. With m_boardT 18 and scale 1, the points run from y 0 up to 8, then x+1 at
        /// 8.5, x-1 at 9.5, back to x at 10, and up to 18.
        /// </summary>
        protected internal int createBreakLine( double[] bp, double scale, double lineWidth ) {
            bCAD.setLineWidth( lineWidth );
            double halfStep = 0.5;
            double step = 1d;
            double offset = 1d;
            double middle = m_boardT / 2d * scale;
            double height = m_boardT * scale;
            double[] pts = new double[18] {
                bp[0], bp[1], bp[2],
                bp[0], bp[1] + middle - step, bp[2],
                bp[0] + offset, bp[1] + middle - halfStep, bp[2],
                bp[0] - offset, bp[1] + middle + halfStep, bp[2],
                bp[0], bp[1] + middle + step, bp[2],
                bp[0], bp[1] + height, bp[2]
            };
            return bCAD.createPLine( pts );
        }

        /// <summary>
        /// The path's coordinates already include the base point, so it is drawn with a zero
        /// offset.
        /// </summary>
        protected internal virtual List<int> createContour( bCAD ctxt, ContPath path, double lineWidth ) {
            bCAD.setLineWidth( lineWidth );
            double[] origin = new double[3];
            return path.draw( ctxt, origin );
        }

        /// <summary>
        /// Order of drawing: solid line style, outline at the main width, break line at the
        /// auxiliary width, then dimensions. A null path returns null before anything is drawn, and
        /// a negative break-line id is dropped.
        /// </summary>
        public virtual List<int> createDrawing( bCAD ctxt, double[] bp, double scale, bool mirrorX, bool mirrorY,
            double mainLW, double auxLW, DimensionDraw dimD ) {
            setSolidLineStyle();
            ContPath path = createPath( bp, scale, mirrorX, mirrorY );
            if( (object)path == null ) {
                return null;
            }
            List<int> res = new List<int>();
            res.AddRange( createContour( ctxt, path, mainLW ) );
            int breakLine = createBreakLine( getBreakLineBasePoint( bp, scale, mirrorY ), scale, auxLW );
            if( breakLine >= 0 ) {
                res.Add( breakLine );
            }
            int[] dims = createDimension( bp, scale, mirrorX, mirrorY, dimD );
            if( dims != null ) {
                res.AddRange( dims );
            }
            return res;
        }

        /// <summary>
        /// Width and height of the drawing box, taken from getDrawingGabarit.
        /// </summary>
        public virtual EdgeContourSize getDrawingContourSize( double scale ) {
            double[] d = getDrawingGabarit( scale );
            return new EdgeContourSize( d[0], d[1] );
        }

        public override string ToString() {
            return Name;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
}
