namespace dim
{
 /// <summary>
 /// типы размерных цепей
 /// </summary>
 public enum ChainStdTypes
 {
  /// <summary>
  /// All dimensions are measured from the base.
  /// </summary>
  FromBase = 0, //!от базового закрепления	0x0
  ChainMulti = 1, //!цепочный	0x1
 }
}
