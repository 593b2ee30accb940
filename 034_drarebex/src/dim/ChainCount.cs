namespace dim
{
 /// <summary>
 /// направление нумерации падающей размерной линии
 /// </summary>
 public enum ChainCount
 {
  /// <summary>
  /// Numbering goes from the last line to the first.
  /// </summary>
  FromLast = 1, //!от последней к первой
  FromBegin = 2, //!от первой к последней
  /// <summary>
  /// 014's linear chain: every dimension measured from one base.
  /// </summary>
  OneBase = 3,
  /// <summary>
  /// 014's linear chain: each dimension starts where the one before ends.
  /// </summary>
  Continuous = 4,
  /// <summary>
  /// One after another: the continuous chain.
  /// </summary>
  One = Continuous,
 }
}
