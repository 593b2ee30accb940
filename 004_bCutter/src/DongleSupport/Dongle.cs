using Guardant;

namespace bCutter.DongleSupport
{
    public class Dongle
    {
        /// <summary>
        /// 1 - Stealth
        /// 442 - Sign
        /// 504 - Time
        /// </summary>
        const int StealthDongleType = 1;
        const int SignDongleType = 442;
        const int TimeDongleType = 504;

        /// <summary>
        ///Коды доступа для ключа
        /// </summary>
        const uint CryptPU = 139880323; //PU code
        const uint CryptRD = 399809668; //READ code
        const uint PublicCode = 600255678;
        const uint ReadCode = 496600924;

        /// <summary>
        /// Время добавление при определении машинного кода
        /// </summary>
        const int TimeAdd = 912;
        const int SignAdd = 0;
        const int MachineAdr = 182;

        private int DongleType;
        private Handle grdHandle;

        public Dongle()
        {
            //Создаем контекст с картой памяти
            Guardant.GrdApi.GrdStartup(GrdFMR.Local);
            grdHandle = Guardant.GrdApi.GrdCreateHandle(GrdCHM.SingleThread);

            //Устанавливаем коды доступа
            Guardant.GrdApi.GrdSetAccessCodes(grdHandle, 740136001u, 96791256u);
            
            //посылем запрос на версию ключа
            Guardant.GrdApi.GrdLogin(grdHandle, GrdLM.PerStation);

            // Определим тип подключенного ключа.

            short Result;
            Guardant.GrdApi.GrdRead(grdHandle, GrdSAM.Type, out Result);
            // Type values below 5 are treated as the Stealth model, so the base memory address is
            // used for them.
            DongleType = (Result >= 5 ? (int)Result : 1);
        }

        public uint get_DongleMachineInfo()
        {
            int adress = MachineAdr;
            // The machine code sits at a model-specific offset. Time keys read at 182 + 912 =
            // 1094, Sign keys at 182 + 0 = 182, and all other models at 182.
            switch (DongleType)
            {
                case TimeDongleType:
                    adress += TimeAdd;
                    break;

                case SignDongleType:
                    adress += SignAdd;
                    break;
            }

            // This stays 0 unless the read writes a value, so 0 is also what comes back when
            // nothing was read.
            uint code = 0;
            Guardant.GrdApi.GrdRead(grdHandle, (GrdUAM)adress, out code);

            return code;
        }
    }
}
