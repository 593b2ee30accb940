/*
 * Holds string constants used as block names, grouped by equipment kind under the Russian
 * comments, alongside the .mcr extension and a settable static path. getBlocksNameFieldValue
 * resolves a name chosen at runtime against these fields by reflection. It returns the field's
 * value as a string, or null when the lookup fails.
 */
namespace drarebex.sydevia.cashdesk
{
    public class BlocksAlias
    {
        /// <summary>
        /// The name constants below carry no extension, so joining one with EXT gives text such as
        /// "TABLE_S.mcr". bNonFoodInit uses the same extension when it saves a block.
        /// </summary>
        public const string EXT = ".mcr";

        //проходные сканеры

        public const string SCANNER_CASE_300_S = "SCANNER_CASE_300_S";
        /// <summary>
        /// Each value here and below repeats its own identifier, so looking one up through
        /// getBlocksNameFieldValue returns the same text that was passed in.
        /// </summary>
        public const string SCANNER_CASE_300_F = "SCANNER_CASE_300_F";

        public const string SCANNER_CASE_CB_S = "SCANNER_CASE_CB_S";
        public const string SCANNER_CASE_CB_F = "SCANNER_CASE_CB_F";

        public const string SCANNER_CASE_S = "SCANNER_CASE_S";
        public const string SCANNER_CASE_F = "SCANNER_CASE_F";

        //сканеры, совмещенные с обрамлением на Front Master

        public const string SCANNER_CASE_FM_CB_S = "SCANNER_CASE_FM_CB_S";
        public const string SCANNER_CASE_FM_CB_F = "SCANNER_CASE_FM_CB_F"; 

        public const string SCANNER_CASE_FM_S = "SCANNER_CASE_FM_S";
        public const string SCANNER_CASE_FM_F = "SCANNER_CASE_FM_F";

        //FRONT MASTER

        public const string FRONT_MASTER = "FRONT_MASTER";

        //СТОЛЫ - ТЕРМИНАЛЬНЫЕ И РАЗДАТОЧНЫЕ

        public const string CONVEYER_S = "CONVEYER_S";
        public const string CONVEYER_F = "CONVEYER_F";
        public const string CONVEYER_DUAL_S = "CONVEYER_DUAL_S";
        public const string CONVEYER_DUAL_F = "CONVEYER_DUAL_F";


        public const string TABLE_S = "TABLE_S";
        public const string TABLE_F = "TABLE_F";
        public const string TABLE_DUAL_S = "TABLE_DUAL_S";
        public const string TABLE_DUAL_F = "TABLE_DUAL_F";

        //Лари

        public const string STORAGE_S_R = "STORAGE_S_R";
        public const string STORAGE_F_R = "STORAGE_F_R";
        public const string STORAGE_DUAL_S_R = "STORAGE_DUAL_S_R";
        public const string STORAGE_DUAL_F_R = "STORAGE_DUAL_F_R";

        //Обрамляющие конструкции
        public const string SHELF_TABLE_CONVEYER = "SHELF_TABLE_CONVEYER";
        public const string SHELF_STORAGE = "SHELF_STORAGE";

        //Прикрывающие плиты
        public const string COVERPLATE_FRONT_300 = "COVERPLATE_FRONT_300";
        public const string COVERPLATE_FRONT_560 = "COVERPLATE_FRONT_560";
        public const string COVERPLATE_FRONT_FM = "COVERPLATE_FRONT_FM";
        public const string COVERPLATE_STORAGE = "COVERPLATE_STORAGE";

        public const string COVERPLATE_TBL_CNV = "COVERPLATE_TBL_CNV";

        //ПАНЕЛЬ ЗАЦИСТКИ КАССЫ
        public const string FRONT_PANEL_R = "FRONT_PANEL_R";
        public const string FRONT_PANEL_R_960 = "FRONT_PANEL_R_960";
        //подпорки
        public const string SUPPORT_STORAGE_R = "SUPPORT_STORAGE_R";
        public const string SUPPORT_TABLE_R = "SUPPORT_TABLE_R";
        public const string SUPPORT_DUAL_R = "SUPPORT_DUAL_R";

        public const string EXTRA_SUPPORT_MAX = "EXTRA_SUPPORT_MAX";
        public const string EXTRA_SUPPORT_TUBE = "EXTRA_SUPPORT_TUBE";

        //СИМВОЛЫ
        public const string M150N_F_R = "M150N_F_R";
        public const string M150N_S_R = "M150N_S_R";

        public const string M150E_F_R = "M150E_F_R";
        public const string M150E_S_R = "M150E_S_R";

        public const string M150EN_F_R = "M150EN_F_R";
        public const string M150EN_S_R = "M150EN_S_R";

        public const string M150_F_R = "M150_F_R";
        public const string M150_S_R = "M150_S_R";


        //ЗАЩИТНЫЕ ЭКРАНЫ
        public const string SCANNER_PROT_300 = "SCANNER_PROT_300";
        public const string SCANNER_PROT_300_L = "SCANNER_PROT_300_L";
        public const string SCANNER_PROT_560_S_L = "SCANNER_PROT_560_S_L";
        public const string SCANNER_PROT_560_S = "SCANNER_PROT_560_S";
        public const string SCANNER_PROT_560_L = "SCANNER_PROT_560_L";
        public const string SCANNER_PROT_560 = "SCANNER_PROT_560";

        public const string CASHDESK_PROT = "CASHDESK_PROT";

        //ПЕДАЛЬ
        public const string PEDAL = "PEDAL";

        //УПРАВЛЯЮЩАЯ ПАНЕЛЬ
        public const string CONTROLPANEL = "CONTROLPANEL";

        //ДОП ОБОРУДОВАНИЕ
        public const string THINGS_SEP_NEW = "THINGS_SEP_NEW";
        public const string THINGS_SEP = "THINGS_SEP";

        public const string STORAGE_SEP = "STORAGE_SEP";
        //ПЕРЕДАТОЧНЫЙ ПОЯС
        public const string FENCE = "FENCE";
        public const string FENCE_DUAL = "FENCE_DUAL";

        //ПРОТИВОХИЩИТЕЛЬНАЯ НАДПИСЬ
        public const string CASHDESK_NUMBER = "CASHDESK_NUMBER";

        /// <summary>
        /// It is static and has no initializer, so it is null until code sets it. While it is null,
        /// a lookup of "PATH" through getBlocksNameFieldValue also yields null, by way of the
        /// caught exception.
        /// </summary>
        public static string PATH;

        /// <summary>
        /// Reads a field of this class by its exact, case-sensitive name and returns its value as
        /// text. GetField's default binding finds only public members. For example, "EXT" gives
        /// ".mcr" and "FENCE" gives "FENCE".
        /// </summary>
        public static string getBlocksNameFieldValue(string fieldName)
        {
            try
            {
                System.Reflection.FieldInfo info = typeof(BlocksAlias).GetField(fieldName);
                // Passing null as the target works because every field here is const or static. An
                // unknown name leaves info null, so this line throws and the catch turns that into
                // null.
                return info.GetValue(null).ToString();
            }
            catch (System.Exception)
            {
                // Every failure ends here: a null or unknown name, or a field whose value is null.
                // Callers cannot tell these cases apart and must check the result for null.
                return null;
            }
        }
    }
}
