/*
 * Static label strings for drawing title blocks: a Russian set under GOST_ names and a shorter
 * English set under ISO_ names.
 */
namespace drarebex.format
{
    public class FormatString
    {
        /// <summary>
        /// These are static but not readonly, so assigning a new value changes the label for every
        /// later reader in the process.
        /// </summary>
        public static string GOST_Izm = "Изм.";
        public static string GOST_List = "Лист";
        public static string GOST_N_dokum = "№ докум";
        public static string GOST_Podp = "Подп.";
        public static string GOST_Data = "Дата";
        public static string GOST_Razrab = "Разраб";
        public static string GOST_Prov = "Пров";
        public static string GOST_T_Kontr = "Т.контр";
        public static string GOST_N_Kontr = "Н.контр";
        public static string GOST_Utv = "Утв";
        public static string GOST_Lit = "Лит";
        public static string GOST_Massa = "Масса";
        public static string GOST_Massht = "Масшт";
        public static string GOST_Listov = "Листов";
        public static string GOST_Format = "Формат";

        /// <summary>
        /// The English set has no counterparts for the date, mass or format labels.
        /// </summary>
        public static string ISO_Design_by = "Design by";
        public static string ISO_Checked_by = "Checked by";
        public static string ISO_Approved_by = "Approved by";
        public static string ISO_Factory = "Factory";
        public static string ISO_Scale = "Scale";
        public static string ISO_Sheet = "Sheet";
        public static string ISO_Sheets = "Sheets";

    }
}
