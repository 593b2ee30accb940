/*
 * Describes a fixed rounded edge profile with no user parameters, whose radius follows the board
 * thickness. The base EdgeRound does the geometry; this subclass fixes the name, GUID, picture and
 * legacy index, and ties m_r to the thickness in setBoardThickness. Copy relies on that link,
 * rebuilding an equal instance from the thickness alone.
 */
using System;

using drarebex.util;
using drarebex.ui;
using System.Drawing;
using CyteRel.Plugins.Furniture;

namespace fo.Edges {
    /// <summary>
    /// class for EdgeRound90 edge
    /// </summary>
    public class EdgeRound90 : EdgeRound {
        /// <summary>
        /// Guid of the edge
        /// </summary>
        public static readonly Guid EdgeRound90Guid = new Guid("4ED30F4D-91CE-4783-AA7A-C46DE9440163");

        /// <summary>
        /// name of the edge
        /// </summary>
        public override string Name {
            get {
                // The localized name is stored in m_name on every read, so the null set in the
                // constructor is replaced on first use.
                return m_name = foStrings.ID_ROUND90;
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        public EdgeRound90() {
            ParametersCount = 0;
            m_group = false;
            m_name = null;
            EdgeID = EdgeRound90Guid;
        }

        public override bool setParameters(double[] val) {
            return isValidParamQty(val);
        }

        /// <summary>
        /// returns true if this instance is editable
        /// </summary>
        public override bool Editable {
            get {
                return false;
            }
        }

        public override double[] getParameters() {
            return null;
        }

        public override string[] ParametersName() {
            return null;
        }

        public override System.Drawing.Image EdgePicture {
            get {
                return EdgeImages.IMG_ROUND90;
            }
        }

        public override void setBoardThickness(double val) {
            base.setBoardThickness(val);
            // The radius equals the thickness, e.g. a 16 board gives m_r 16.
            m_r = val;
        }

        public override double MinimumBoardThickness {
            get {
                return 0;
            }
        }

        public override bool isSuitableForThickness(double val) {
            // Any thickness from 0 up is accepted; NaN fails the comparison and is rejected.
            return val >= MinimumBoardThickness;
        }

        public override IEdge Copy() {
            EdgeRound90 esim = new EdgeRound90();
            esim.setBoardThickness(m_boardT);
            return esim;
        }

        public override IEdge getEdgeForParameters() {
            return null;
        }

        public override int OldINdex {
            get {
                return 2;
            }
        }
    }

}
