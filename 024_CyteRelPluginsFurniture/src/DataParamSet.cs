namespace CyteRel.Plugins.Furniture {
    /// <summary>
    /// Класс, хранящий данные о параметрах печати. 
    /// Необходим так как в бланке может быть выбран параметр 
    /// для всей детали, или на каждый цикл обработки/пропила
    /// </summary>
    public class DataParamSet {
        /// <summary>
        /// Settings for one print scope; a new instance starts with a fresh ParamFormData, so no
        /// settings are shared between sets.
        /// </summary>
        public ParamFormData _data;
        public string _header = string.Empty;

        public DataParamSet() {
            _data = new ParamFormData();
        }
        public DataParamSet(string name) {
            _header = name;
            _data = new ParamFormData();
        }
    }
}
