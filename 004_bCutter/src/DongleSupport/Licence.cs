using CyteRel.Works.Core.Measures;

namespace bCutter.DongleSupport
{
    /// <summary>
    /// Класс для работы с keybase данными.
    /// </summary>
    public class Licence
    {
        public Licence()
        {

            _activeFeatures = LibViwer._info;
        }


        private uint _activeFeatures = 0;

        /// <summary>
        /// Демо версия.
        /// </summary>
        public bool IsDemo()
        {
            // Without the bCutter bit the product runs as a demo, and that includes a feature word
            // of 0.
            return (_activeFeatures & Features.bCutter)==0;   
        }
        /// <summary>
        /// Доступен модуль
        /// </summary>
        /// <param name="feature">Код модулся в dongle.<see cref="DongleSupport.Features"/></param>
        /// <returns>true- доступен.</returns>
        public bool HasFeature(int feature)
        {
            return (_activeFeatures & Features.bCutter)!=0;
        }
        /// <summary>
        /// Форматирование размера в доступном формате.
        /// </summary>
        public string FormatDimention(MeasuredValue l)
        {
            // In demo mode the measured value is never shown. Only the demo notice string is
            // returned in its place.
            if (IsDemo())
                return Properties.Strings.Demo;
            else
            return l.ToString("C");
        }
    }
}
