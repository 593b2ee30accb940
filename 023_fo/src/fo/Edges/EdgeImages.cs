/*
 * Gathers in one static class the picture for each edge profile type, each taken from the plugin's
 * image resources, plus a fixed picture size. Edge classes read these fields for display, as
 * RootEdge does with IMG_NO for its EdgePicture. The fields are set when the class is first used,
 * so each resource is fetched only once.
 */
using System.Windows.Forms;
using System.Drawing;

namespace fo.Edges
{
    /// <summary>This class for all images edges must be in ONE place!
    /// <example>
    /// static Image EDG0 = fo.foIMG.XCross;
    /// </example>
    /// </summary>
    public class EdgeImages
    {
        #region images
        /// <summary>
        /// IMG_NO comes from the general image set rather than the edge-type set; it is the picture
        /// for an edge with no profile of its own, such as the root group.
        /// </summary>
        public static System.Drawing.Image IMG_NO = CyteRel.Plugins.Furniture.foIMG.XCross;
        /// <summary>
        /// The resource numbers don't follow the field order: IMG_ROUND takes type 6 while
        /// IMG_SIMPLE takes type 1. When adding or swapping a picture, go by the number on the
        /// right, not by the position in this list.
        /// </summary>
        public static System.Drawing.Image IMG_ROUND = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type6;
        public static System.Drawing.Image IMG_AFACET = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type7;
        public static System.Drawing.Image IMG_SIMPLE = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type1;
        public static System.Drawing.Image IMG_ROUND90 = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type2;
        public static System.Drawing.Image IMG_ROUND180 = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type3;
        public static System.Drawing.Image IMG_ANGLE = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type4;
        public static System.Drawing.Image IMG_GROOVE = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type11;
        public static System.Drawing.Image IMG_GROOVEFACET = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type12;
        public static System.Drawing.Image IMG_GROOVEFACET2 = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type13;
        public static System.Drawing.Image IMG_LSLANT = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type10;
        public static System.Drawing.Image IMG_RABBET = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type9;
        public static System.Drawing.Image IMG_RLFACET = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type8;
        public static System.Drawing.Image IMG_TENON = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type14;
        public static System.Drawing.Image IMG_LFACET = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type5;
        public static System.Drawing.Image IMG_SIMPLEHOLLOW = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type15;
        public static System.Drawing.Image IMG_GROOVEOFFSET = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type16;
        public static System.Drawing.Image IMG_TENONOFFSET = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type17;
        public static System.Drawing.Image IMG_RABBETROUND = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type18;
        public static System.Drawing.Image IMG_ANGLEARC = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type19;
        public static System.Drawing.Image IMG_PROMINENT = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type20;
        public static System.Drawing.Image IMG_COMPLETEGROOVE = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type21;
        public static System.Drawing.Image IMG_COMPLETEROUND = CyteRel.Plugins.Furniture.foEdgesTypeImg.Edge_Type22;
        #endregion
        /// <summary>
        /// Width and height of an edge picture, 100 by 100. As compile-time constants they are
        /// copied into callers when those are built, so callers only see a change after they are
        /// rebuilt.
        /// </summary>
        public const int IMG_SIZE_X = 100;
        public const int IMG_SIZE_Y = 100;
	}
}
