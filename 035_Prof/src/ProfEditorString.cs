/// <summary>
/// Prompt texts, in Russian, for picking an arc's start point, end point, a point on it, its center
/// and its angle.
/// </summary>
public class ProfEditorString
{
    public static string SEL_BEG_ARC_POINT = "Начальная точка дуги";
    public static string SEL_END_ARC_POINT = "Конечная точка дуги";
    public static string SEL_ON_ARC_POINT = "Точка на дуге";
    public static string SEL_CENTER_ARC = "Центр дуги";
    public static string SEL_ANGLE_ARC = "Угол дуги";
}
