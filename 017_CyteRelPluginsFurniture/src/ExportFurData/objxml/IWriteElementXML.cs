using System;
using System.Windows.Forms;
using drarebex.util;

namespace CyteRel.Plugins.Furniture.ExportFurData.objxml
{
    /// <summary>
    /// Interfejs pre zapis elementu exportu (entita)
    /// </summary>
    public interface IWriteElementXML
    {
        /// <summary>
        /// zapise hlavny tag tohoto objektu
        /// </summary>
        void writeBeginTag(String indent, String tag, SupportClass.DataStream stream, bool jumpToNextLine);

        /// <summary>
        /// zapise koncovy tag tohoto objektu
        /// </summary>
        void writeEndTag(String indent, String tag, SupportClass.DataStream stream, bool jumpToNextLine);

        /// <summary>
        /// zapise telo objektu exportu iba medzi hlavny tag ulozenim atributov a prevoloenim metod na objekty,ktore to objekt obsahuje
        /// a zapisanim ich (rekurzivne napri,e prebleme pomocou noveho objektu, ktory mu vstrekneme do metody writeElement)
        /// </summary>
        void writeBody(String indent, SupportClass.DataStream stream);

        /// <summary>
        /// zapise objekt ho je jeho volane v metode  writeBody
        /// </summary>
        void writeElement(String indent, SupportClass.DataStream stream);


    }
}
