/*
 * Declares the contract every edge profile meets: numeric parameters with names and types,
 * identity by Guid and legacy index, board-thickness checks, copying, stream read and write, and a
 * tree of child edges for group edges. Geometry leaves as an Edge through getEdge and comes back
 * through fromEdge. The drawing members report contour size and dimension margins, and create the
 * drawing objects in a bCAD context.
 */
using fo;
using System;
using System.Collections.Generic;
using System.Drawing;
using drarebex.util;
using drarebex.drawer;
using dim;
using CyteRel.bCAD4;

namespace fo.Edges
{
    public interface IEdge
    {
        int ParametersCount { get; }

        bool setParameters(double[] val);

        double[] getParameters();

        string[] ParametersName();

        int[] ParametersType();

        bool verifyEdge(ref string errorStr);

        /**globally unique identifier**/
        Guid EdgeID { get; }

        Image EdgePicture{ get; }

        string Name { get;set;}

        double MinimumBoardThickness { get; }

        bool isSuitableForThickness(double val);

        void setBoardThickness(double val);

        bool Rotated { get;set;}        
        Image RotatedImage { get; }

        IEdge Copy();
        /// <summary>
        /// Returns a fresh instance meant to receive parameters, whereas Copy duplicates the
        /// current one.
        /// </summary>
        IEdge getEdgeForParameters();
        
        /// <summary>
        /// Numeric code for the edge type, the one find(int) takes; EdgeRound reports 6.
        /// </summary>
        int OldINdex { get; }
        bool read(IDataStream stream);
        bool write(IDataStream stream);

        bool Editable { get; }

        /// <summary>
        /// пришлось добавить эту функцию, тк tryToCreateObj() делает небольшие преобразования из Group в Closed. Эта функция возвращает Group==true, если ребро текущее - имеет подребра и работать должно как группа
        /// </summary>
        bool GroupEdge { get; }

        TreeNodeEdge getEdgeTree(bool setToObj);

        IEdge find(Guid guid);

        IEdge find(int oldType);

        IEdge find(string test, double[] param);

        IEdge find(IEdge test, double[] param);

        System.Collections.Generic.List<IEdge> getChildEdges();

        void init();

        void addEdge(IEdge edge);

        void setEdges(IEdge[] data);

        void removeEdge(int idx);

        List<IEdge> AllEdges { get; }

        double[] getMinimumValidValue();

        bool SuitableEdge();

        Edge getEdge();

        bool fromEdge(Edge edge);

        object AttachedObj { get; set; }

        bool isEqualsTo(IEdge edge);
        EdgeContourSize getDrawingContourSize(double scale);
        EdgeDimOut getEdgeDimensionOut(bool mirrorX, bool mirrorY, double scale, DimensionParam dimP);
        List<int> createDrawing(bCAD ctxt, double[] bp, double scale, bool mirrorX, bool mirrorY, double mainLW, double auxLW, DimensionDraw dimD);
    }
}
