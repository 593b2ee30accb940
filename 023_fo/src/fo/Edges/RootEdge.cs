/*
 * Acts as the top of the edge-profile tree: it has no parameters of its own, builds a fixed list
 * of child edge groups in init, and links them to the bank file through EdgeReadWrite. read loads
 * the bank and lets each child parse its own block, found by GUID or, for old files, by OldINdex.
 * Saving is either a single call to write, or a session: startEditBase takes the lock, then
 * endEditBase or cancelEditBase releases it. getRootEdgeTree builds the display tree for either
 * parametric groups or contour (form milling) groups.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace fo.Edges
{
	public class RootEdge : EdgeBase
    {
        /// <summary>
        /// Writer opened by startEditBase and used by endEditBase or cancelEditBase; null when no
        /// session got the lock.
        /// </summary>
        internal EdgeReadWrite m_erw;
        /// <summary>
        /// Lets endEditBase and cancelEditBase tell a failed start (log an error) from no start at
        /// all (stay silent) when m_erw is null.
        /// </summary>
        private bool _editBaseStarted = false;
        public readonly static Guid RootEdgeGuid = new Guid("DAB277EC-D1BC-4A7F-A96F-970A972F01EE");
        public override string Name { get { return CyteRel.Plugins.Furniture.foStrings.ID_ROOT; } }

         public RootEdge()
            :base()
        {
            this.ParametersCount = 0;
            this.EdgeID = RootEdgeGuid;
        }

        /// <summary>
        /// Runs init on each child before adding it to the list.
        /// </summary>
        private void addEdgeGroup(IEdge edge)
        {
            edge.init();
            this.m_childEdges.Add(edge);
        }

        /// <summary>
        /// The order of these calls sets the order of m_childEdges, which is the order groups are
        /// written to the bank and shown in the tree. Calling init again appends every group a
        /// second time.
        /// </summary>
        public override void init()
        {
            #region source
            {
                //---------------tree------------------
                this.addEdgeGroup(new NoParamEdge());

                this.addEdgeGroup(new EdgeAngle());
                this.addEdgeGroup(new EdgeAngleArc());

                this.addEdgeGroup(new EdgeLSlant());
                this.addEdgeGroup(new EdgeLFacet());
                this.addEdgeGroup(new EdgeRLFacet());
                this.addEdgeGroup(new EdgeRound());
                this.addEdgeGroup(new EdgeProminent());
                this.addEdgeGroup(new EdgeAFacet());
                this.addEdgeGroup(new EdgeRabbet());
                this.addEdgeGroup(new EdgeRabbetRound());
                this.addEdgeGroup(new EdgeGroove());
                this.addEdgeGroup(new EdgeGrooveOffset());
                this.addEdgeGroup(new EdgeGrooveFacet());
                this.addEdgeGroup(new EdgeGrooveFacet2());
                this.addEdgeGroup(new EdgeTenon());
                this.addEdgeGroup(new EdgeTenonOffset());
                this.addEdgeGroup(new EdgeSimpleHollow());

                this.addEdgeGroup(new EdgeCompleteGroove());
                this.addEdgeGroup(new EdgeCompleteRound());

                //---------------free------------------
                this.addEdgeGroup(new EdgeFreeBoard());//line
                this.addEdgeGroup(new EdgeFormMilling());//curve
                this.addEdgeGroup(new EdgeSlot());//slot
                //-------------------------------------
            }
            #endregion
        }

        /// <summary>
        /// return root treeNode
        /// </summary>
        public virtual TreeNodeEdge getRootEdgeTree(bool setToObj, int type)
        {
            if (!EdgeTypeEnum.valid(type))
                new InvalidEnumArgumentException("type", type, typeof(EdgeTypeEnum));

            TreeNodeEdge rN = new TreeNodeEdge(this.Name);
            rN.EdgeObject = this;

            // With setToObj the root keeps its node in m_obj, and the same flag is passed to every
            // child.
            if (setToObj)
                this.m_obj = rN;

            #region source
            Guid gslot = EdgeSlot.EdgeSlotGuid;
            // Parametric view: every child except form milling and the slot group, which is
            // matched by GUID. For example, the free board group appears here, but EdgeFormMilling
            // and EdgeSlot do not.
            if (type == (int)EdgeTypeEnum.PARAMETRICAL)
            {
                for (int i = 0; i < this.m_childEdges.Count; i++)
                {
                    EdgeBase edge = (EdgeBase)this.m_childEdges[i];

                    if (edge is EdgeFormMilling)
                        continue;

                    Guid eid = edge.EdgeID;
                    if (eid == gslot)
                        continue;

                    rN.Nodes.Add(edge.getEdgeTree(setToObj));
                }
            }
            else if (type == (int)EdgeTypeEnum.CONTOUR)
            {
                // Contour view: only form milling groups. Any other type value returns the root
                // node with no children.
                for (int i = 0; i < this.m_childEdges.Count; i++)
                {
                    EdgeBase edge = (EdgeBase)this.m_childEdges[i];
                    if (edge is EdgeFormMilling)
                        rN.Nodes.Add(edge.getEdgeTree(setToObj));
                }
            }
            #endregion

            return rN;
        }

        /// <summary>
        /// The root is a non-editable group with no parameters; these overrides return empty values
        /// (false, null, NaN, -1) so callers pass over it.
        /// </summary>
        public override bool Editable
        {
            get { return false; }
        }

        public override bool GroupEdge
        {
            get { return true; }
        }

        #region source
        public override bool setParameters(double[] val)
        {
            return false;
        }

        public override double[] getParameters()
        {
            return null;
        }

        public override string[] ParametersName()
        {
            return null;
        }

        public override System.Drawing.Image EdgePicture
        {
            get { return EdgeImages.IMG_NO; }
        }

        public override double MinimumBoardThickness
        {
            get { return double.NaN; }
        }

        public override bool isSuitableForThickness(double val)
        {
            return false;
        }

        public override IEdge Copy()
        {
            return null;
        }

        public override IEdge getEdgeForParameters()
        {
            return null;
        }

        public override int OldINdex
        {
            get
            {
                return -1;
            }
        }
        #endregion

        /// <summary>
        /// Returns false if the .dat file can't be loaded; the children then keep their current
        /// data. It sets the shared EdgeBase.m_oldType flag from the file, which selects the lookup
        /// key for every child. Children without a block are skipped. An IOException from a child
        /// stops the loop and returns false, and the children read before it keep their new data.
        /// </summary>
        public virtual bool read()
        {
            string fileName = drarebex.sys.baseDir.getExistsBankFile(EdgeReadWrite.EdgeFileName);

            EdgeReadWrite ds = new EdgeReadWrite(fileName);
            
            if (!ds.loadDataFile())
                return false;
            
            bool res = true;
            try
            {
                EdgeBase.m_oldType = ds.isOldVersionFile();
                SupportClass.MemoryStream ms = null;

                for (int i = 0; i < this.m_childEdges.Count; i++)
                {
                    IEdge edge = (IEdge)this.m_childEdges[i];
                    if (EdgeBase.m_oldType)
                        ms = ds.getEdgeStorage(edge.OldINdex);
                    else
                        ms = ds.getEdgeStorage(edge.EdgeID);
                    if (ms != null)
                        edge.read(ms);
                }
            }
            catch (System.IO.IOException)
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Single save that takes no lock itself: prepareForWrite fails, and nothing is written,
        /// unless the lock is already held through lockBD.
        /// </summary>
        public void write()
        {
            string fileName = drarebex.sys.baseDir.getDataBankDir() + (String)EdgeReadWrite.EdgeFileName;

            EdgeReadWrite ds = new EdgeReadWrite(fileName);
            if (!ds.prepareForWrite())
                return;
            // For each child, begin records its offset, the child writes into the scratch stream,
            // and end appends that data or drops the entry if it is empty.
            for (int i = 0; i < this.m_childEdges.Count; i++)
            {
                IEdge edge = (IEdge)this.m_childEdges[i];
                drarebex.util.IDataStream ms = ds.beginWriteEdgeGroup(edge);
                edge.write(ms);
                ds.endWriteEdgeGroup();
            }
            ds.endWrite();
        }

        /// <summary>
        /// Marks the session as started even when locking fails, so endEditBase can report the
        /// failure. On success m_erw stays ready for endEditBase; if prepareForWrite fails, the
        /// lock is released again.
        /// </summary>
        public virtual bool startEditBase()
        {
            this._editBaseStarted = true;
            if (!EdgeReadWrite.lockBD())
            {
                this.m_erw = null;
                return false;
            }

            string fileName = drarebex.sys.baseDir.getDataBankDir() + (String)EdgeReadWrite.EdgeFileName;
            this.m_erw = new EdgeReadWrite(fileName);
            if (this.m_erw.prepareForWrite())
            {
                return true;
            }
            EdgeReadWrite.unlockBD();
            this.m_erw = null;
            return false;
        }

        /// <summary>
        /// Writes every child the same way as write, commits with endWrite, then releases the lock.
        /// </summary>
        public virtual void endEditBase()
        {
            if (this.m_erw == null)
            {
                if (_editBaseStarted)
                    CyteRel.bCAD4.bCAD.traceMessage(CyteRel.Plugins.Furniture.foStrings.ID_ERR_CAP + ": " + CyteRel.Plugins.Furniture.foStrings.MSG_EDGES_Databank_Unable_Write);
                return;
            }

            for (int i = 0; i < this.m_childEdges.Count; i++)
            {
                IEdge edge = (IEdge)this.m_childEdges[i];
                drarebex.util.IDataStream ms = this.m_erw.beginWriteEdgeGroup(edge);
                edge.write(ms);
                this.m_erw.endWriteEdgeGroup();
            }
            this.m_erw.endWrite();

            EdgeReadWrite.unlockBD();
        }

        /// <summary>
        /// Releases the lock without writing anything, so the bank file stays as it was.
        /// </summary>
        public virtual void cancelEditBase()
        {
            if (this.m_erw == null)
            {
                if (_editBaseStarted)
                    CyteRel.bCAD4.bCAD.traceMessage("Ошибка: Запись банка сечений кромок невозможна");
                return;
            }

            this.m_erw.cancelWrite();

            EdgeReadWrite.unlockBD();
        }

        #region draw
        #region source

        /// <summary>
        /// The root has no profile of its own, so the drawing and dimension hooks return null.
        /// </summary>
        protected internal override ContBase.ContPath createPath(double[] bp, double scale, bool mirrorX, bool mirrorY)
        { return null; }

        protected internal override int[] createDimension(double[] bp, double scale, bool mirrorX, bool mirrorY, dim.DimensionDraw dimD)
        { return null; }

        protected internal override double[] getDrawingGabarit(double scale)
        { return null; }

        public override EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, dim.DimensionParam dimP)
        { return null; }
        #endregion

        #endregion
	}
}
