namespace dim
{
  /// <summary>
  /// How a chain of linear dimensions is laid out: its direction and whether the dimensions share
  /// one base or follow one another (014's LinearDimEditor).
  /// </summary>
  public class ChainParam
  {
    public ChainCount countType = ChainCount.OneBase;
    public LineOrientation line = LineOrientation.HORIZ;
  }
}
