/*
 * Holds the drawing parameters of an ordinate dimension mark: arrow and leader sizes, shelf and
 * extension widths, line and text widths, colours, font height, and the value and caption strings.
 * The default constructor loads these from the stored DimSettings defaults and also writes the
 * colour, width and font values into the static DimensionConst. The copy constructor copies
 * another instance field by field and leaves that shared state alone.
 */
using System;
using System.Xml.Serialization;
using ContBase;

namespace dim
{
    public class OrdinateSignDim
    {
        /// <summary>
        /// Field initializers run before this body, so the literal defaults below are replaced by
        /// the settings values. Each call also overwrites the process-wide DimensionConst colours,
        /// widths and font height.
        /// </summary>
        public OrdinateSignDim()
        {

            this.arrowHeight = dim.DimSettings.Default.ArrowHeight;
            this.exportationHeigth = dim.DimSettings.Default.ExportationHeigth;
            this.shelfWidth = dim.DimSettings.Default.ShelfWidth;
            this.extensionWidth = dim.DimSettings.Default.ExtensionWidth;
            this.textColor = dim.DimSettings.Default.OrdinateTextColor;
            dim.DimensionConst.TextColor = this.textColor; 
            this.lineColor = dim.DimSettings.Default.OrdinateLineColor;
            dim.DimensionConst.LineColor = this.lineColor;
            this.lineWidth = dim.DimSettings.Default.OrdinateLineWidth;
            dim.DimensionConst.LineWidth = this.lineWidth;
            this.textLineWidth = dim.DimSettings.Default.OrdinateTextLineWidth;
            dim.DimensionConst.TextLineWidth = this.textLineWidth;
            this.fontH = dim.DimSettings.Default.OrdinateFontH;
            dim.DimensionConst.FontH = this.fontH;
        }


        /// <summary>
        /// Unlike the default constructor, this one copies val and cap.
        /// </summary>
        public OrdinateSignDim(OrdinateSignDim sign)
        {
            this.arrowHeight = sign.arrowHeight;
            this.exportationHeigth = sign.exportationHeigth;
            this.shelfWidth = sign.shelfWidth;
            this.extensionWidth = sign.extensionWidth;
            this.lineWidth = sign.lineWidth;
            this.textLineWidth = sign.textLineWidth;
            this.textColor = sign.textColor;
            this.lineColor = sign.lineColor;
            this.val = sign.val;
            this.cap = sign.cap;
            this.fontH = sign.fontH;
        }

        public int textColor;
        public double arrowHeight = 3;
        public double exportationHeigth = 5;
        public double shelfWidth = 15;
        public double extensionWidth = 5;
        public double lineWidth = 0.4;
        public double textLineWidth = 0.4;
        public int lineColor = 1;
        public string val = String.Empty;
        public string cap = String.Empty;
        public double fontH = 5;
    }
}
