/// <summary>
/// Holds integer string identifiers numbered upward from START_IDX, so the first is 1000001.
/// </summary>
public class ExportDataStr {
  public ExportDataStr() {
  }
  private static int START_IDX = 1000000;
  public static int STR_BoxSchemaLocation = START_IDX + 1;
  public static int STR_rbSchemaWithout = START_IDX + 2;
  public static int STR_rbSchemaLocal = START_IDX + 3;
  public static int STR_rbSchemaByApplication = START_IDX + 4;
}
