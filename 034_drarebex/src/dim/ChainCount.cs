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
 }
}
