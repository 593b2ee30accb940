/*
 * Holds the DXF export options and moves them between the registry, the options form and the
 * shared ParamBoard.appParam. fromRegistry builds an instance from a registry subkey, using a
 * default for each value, and makes it the shared instance; toRegistry writes the same values
 * back. fromAppForm and toAppForm copy values between the fields and the form's controls, and
 * toAppForm also clamps the stored variant index to the combo box. m_enableAngDrill is never
 * stored: fromRegistry sets it to true and only setEnableAngDrill changes it.
 */
using drarebex.sys;

namespace CyteRel.Plugins.Furniture.DxfWoodworker
{
    using DxfUI;

    // Класс, описывающий параметры приложения
    public class ParamApp
    {
        /// <summary>
        /// This names the registry subkey, and the STR_ constants below are value names inside it.
        /// Renaming any of them makes previously saved settings unreadable.
        /// </summary>
        private const string APP_NAME = "LatheDxf";
        private const string STR_SETINDEX = "SetIndex";
        private const string STR_ALLOWEDGET = "AllowEdgeT";
        private const string STR_ALLOWPLANET = "AllowPlaneT";
        private const string STR_SENDEXTCONT = "SendExtCont";
        private const string STR_SENDPLAINEDGEEXTCONT = "SendPlainEdgeExtCont";
        private const string STR_SENDHOLE = "SendHole";
        private const string STR_SENDMILLING = "SendMilling";
        private const string STR_SENDSLOT = "SendSlot";
        private const string STR_SENDPLANEDRILL = "SendPlaneDrill";
        private const string STR_SENDEDGEANGDRILL = "SendEdgeAngDrill";
        private const string STR_SENDEDGEDRILL = "SendEdgeDrill";
        // Номер набора параметров
        protected internal int m_setIndex;

        // Разрешена выдача угловых сверлений
        protected internal bool m_enableAngDrill;

        // Разрешить панели с приклеенной пленкой (по кромке)
        protected internal bool m_allowEdgeT;

        // Разрешить панели с приклеенной пленкой (по пластию)
        protected internal bool m_allowPlaneT;

        // Отправлять внешний контур панели или не отправлять
        protected internal bool _sendExtCont;

        // Разрешён вывод внешних контуров панелей с простой кромкой
        protected internal bool m_sendPlainEdgeExtCont;

        // Разрешён вывод отверстий панели
        protected internal bool m_sendHole;

        // Разрешён вывод фрезерований панели
        protected internal bool m_sendMilling;

        // Разрешён вывод пазов панели
        protected internal bool m_sendSlot;

        // Разрешён вывод сверлений в пласти панели
        protected internal bool m_sendPlaneDrill;

        // Разрешён вывод угловых сверлений в кромках панели
        protected internal bool m_sendEdgeAngDrill;

        // Разрешён вывод расточек на кромках панели
        protected internal bool m_sendEdgeDrill;

        // Создать с реестра
        public static ParamApp fromRegistry()
        {
            // Defaults apply when a value is absent: edge film, plane film and angled edge
            // drilling are off, every other output is on, and the variant is 0.
            var result = new ParamApp();
            var key = reg.getSubMebProKey(APP_NAME);
            result.m_setIndex = reg.getInt(key, STR_SETINDEX, 0);
            result.m_allowEdgeT = reg.getBoolean(key, STR_ALLOWEDGET, false);
            result.m_allowPlaneT = reg.getBoolean(key, STR_ALLOWPLANET, false);
            result._sendExtCont = reg.getBoolean(key, STR_SENDEXTCONT, true);
            result.m_sendPlainEdgeExtCont = reg.getBoolean(key, STR_SENDPLAINEDGEEXTCONT, true);
            result.m_sendHole = reg.getBoolean(key, STR_SENDHOLE, true);
            result.m_sendMilling = reg.getBoolean(key, STR_SENDMILLING, true);
            result.m_sendSlot = reg.getBoolean(key, STR_SENDSLOT, true);
            result.m_sendPlaneDrill = reg.getBoolean(key, STR_SENDPLANEDRILL, true);
            result.m_sendEdgeAngDrill = reg.getBoolean(key, STR_SENDEDGEANGDRILL, false);
            result.m_sendEdgeDrill = reg.getBoolean(key, STR_SENDEDGEDRILL, true);
            // This flag is not read from the registry.
            result.m_enableAngDrill = true;
            // Each call replaces the shared instance, so later readers of ParamBoard.appParam see
            // this object.
            ParamBoard.appParam = result;
            return result;
        }

        // Выгрузить в реестр
        public virtual void toRegistry()
        {
            var key = reg.getSubMebProKey(APP_NAME);
            reg.setInt(key, STR_SETINDEX, m_setIndex);
            reg.setBoolean(key, STR_ALLOWEDGET, m_allowEdgeT);
            reg.setBoolean(key, STR_ALLOWPLANET, m_allowPlaneT);
            reg.setBoolean(key, STR_SENDEXTCONT, _sendExtCont);
            reg.setBoolean(key, STR_SENDPLAINEDGEEXTCONT, m_sendPlainEdgeExtCont);
            reg.setBoolean(key, STR_SENDHOLE, m_sendHole);
            reg.setBoolean(key, STR_SENDMILLING, m_sendMilling);
            reg.setBoolean(key, STR_SENDSLOT, m_sendSlot);
            reg.setBoolean(key, STR_SENDPLANEDRILL, m_sendPlaneDrill);
            reg.setBoolean(key, STR_SENDEDGEANGDRILL, m_sendEdgeAngDrill);
            reg.setBoolean(key, STR_SENDEDGEDRILL, m_sendEdgeDrill);
        }

        // С формы
        public virtual void fromAppForm(BoardDXF_Form form)
        {
            m_setIndex = form.cboVariant.SelectedIndex;
            // Edge film counts only if its checkbox is both checked and enabled, so a checked but
            // disabled box gives false.
            m_allowEdgeT = form.chBoxSubEdgeFilm.Checked && form.chBoxSubEdgeFilm.Enabled;
            m_allowPlaneT = form.chBoxSubPlaneFilm.Checked;
            _sendExtCont = form.chBoxExtCont.Checked;
            m_sendPlainEdgeExtCont = form.chBoxWithSimpleEdge.Checked;
            m_sendHole = form.chBoxHoles.Checked;
            m_sendMilling = form.chBoxMilling.Checked;
            m_sendSlot = form.chBoxSlots.Checked;
            m_sendPlaneDrill = form.chBoxPlaneDrill.Checked;
            m_sendEdgeAngDrill = form.chBoxDrillAngles.Checked;
            m_sendEdgeDrill = form.chBoxDrillMainDir.Checked;
        }

        // На форму
        public virtual void toAppForm(BoardDXF_Form form)
        {
            // A stored true is shown unchecked while the box is disabled, but the field itself
            // stays true.
            form.chBoxSubEdgeFilm.Checked = m_allowEdgeT && form.chBoxSubEdgeFilm.Enabled;
            form.chBoxSubPlaneFilm.Checked = m_allowPlaneT;
            form.chBoxExtCont.Checked = _sendExtCont;
            form.chBoxWithSimpleEdge.Checked = m_sendPlainEdgeExtCont;

            form.chBoxHoles.Checked = m_sendHole;
            form.chBoxMilling.Checked = m_sendMilling;
            form.chBoxSlots.Checked = m_sendSlot;
            form.chBoxPlaneDrill.Checked = m_sendPlaneDrill;
            form.chBoxDrillAngles.Checked = m_sendEdgeAngDrill;
            form.chBoxDrillMainDir.Checked = m_sendEdgeDrill;

            // Clamps the index to the combo's range before selecting it. Example: 5 with three
            // items becomes 2, and -3 becomes 0 (or -1 when the list is empty). With no items, any
            // non-negative value becomes -1. The clamped value is kept in m_setIndex.
            if (m_setIndex < 0)
                m_setIndex = form.cboVariant.Items.Count > 0 ? 0 : -1;
            else if (m_setIndex >= form.cboVariant.Items.Count)
                m_setIndex = form.cboVariant.Items.Count - 1;
            form.cboVariant.SelectedIndex = m_setIndex;
        }
        // Разрешает или запрещает выдачу угловых сверлений
        public virtual void setEnableAngDrill(bool val)
        {
            // Only the flag changes here, and toRegistry does not save it.
            m_enableAngDrill = val;
        }
	}
}
