/*
 * Holds the data of one furniture part: name, code and comment text, core, back and face
 * materials, and numeric size, area, texture and cutting values, with separate groups for the
 * core, face and back layers. The default constructor resets every field, and the copy constructor
 * duplicates the three materials through Material.copyMaterial and assigns all other fields
 * directly.
 */
using System;

namespace fo
{
    public class FurnitureObjectData
    {
        public FurnitureObjectData()
        {
            // Strings start empty rather than null, materials unset, every number at 0 and botNorm
            // true.
            name = String.Empty;
            code = String.Empty;
            comment = String.Empty;

            materialCore = null;
            materialBack = null;
            materialFace = null;
            a = 0;
            b = 0;
            t = 0;
            square = 0;
            _len = 0;
            materialSquare = 0;
            textureAngle = 0;
            botNorm = true;
            edgeLength = 0;
            faceMaterialSquare = 0;
            backMaterialSquare = 0;

            a_core = 0;
            b_core = 0;
            length_coreCutting = 0;
            width_coreCutting = 0;

            a_face = 0;
            b_face = 0;
            length_faceCutting = 0;
            width_faceCutting = 0;

            a_back = 0;
            b_back = 0;
            length_backCutting = 0;
            width_backCutting = 0;

            a_real = 0;
            b_real = 0;
        }

        /// <summary>
        /// data must not be null; every field is copied one by one, so a field added to the class
        /// also needs a line here.
        /// </summary>
        public FurnitureObjectData(FurnitureObjectData data)
        {
            name = data.name;
            code = data.code;
            comment = data.comment;

            materialCore = Material.copyMaterial(data.materialCore);
            materialBack = Material.copyMaterial(data.materialBack);
            materialFace = Material.copyMaterial(data.materialFace);
            a = data.a;
            b = data.b;
            t = data.t;
            square = data.square;
            _len = data._len;
            materialSquare = data.materialSquare;
            textureAngle = data.textureAngle;
            botNorm = data.botNorm;
            edgeLength = data.edgeLength;
            faceMaterialSquare = data.faceMaterialSquare;
            backMaterialSquare = data.backMaterialSquare;

            a_core = data.a_core;
            b_core = data.b_core;
            length_coreCutting = data.length_coreCutting;
            width_coreCutting = data.width_coreCutting;

            a_face = data.a_face;
            b_face = data.b_face;
            length_faceCutting = data.length_faceCutting;
            width_faceCutting = data.width_faceCutting;

            a_back = data.a_back;
            b_back = data.b_back;
            length_backCutting = data.length_backCutting;
            width_backCutting = data.width_backCutting;

            a_real = data.a_real;
            b_real = data.b_real;
        }

        /// <summary>
        /// These initializers give the same empty strings the default constructor sets; the copy
        /// constructor then overwrites them.
        /// </summary>
        public string name=string.Empty;
        public string code=string.Empty;
        public string comment=string.Empty;

        public Material materialCore;
        public Material materialBack;
        public Material materialFace;
        public double a;
        public double b;
        public double t;
        public double square;
        public double _len;
        public double materialSquare;
        public double textureAngle;
        public bool botNorm;
        public double faceMaterialSquare;
        public double backMaterialSquare;

        public double a_core;
        public double b_core;
        public double length_coreCutting;
        public double width_coreCutting;

        public double a_face;
        public double b_face;
        public double length_faceCutting;
        public double width_faceCutting;

        public double a_back;
        public double b_back;
        public double length_backCutting;
        public double width_backCutting;

        public double a_real;
        public double b_real;

        public double edgeLength;
    }
}
