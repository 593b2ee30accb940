namespace SimpleBnd
{
    /// <summary>
    /// Directions for DrawBinding: the six axis directions of a part (the direction flags of
    /// StepCilinder: 1 and 2 along y, 4 and 8 along x, 16 and 32 along z), the screw directions on
    /// the arms of a fastening angle, and the placings of a fastening angle.
    /// </summary>
    public enum Argument
    {
        Back = 1,
        Front = 2,
        Left = 4,
        Right = 8,
        Up = 16,
        Down = 32,
        TopLeft = Back,
        TopRight = Front,
        LowLeft = Front,
        LowRight = Back,
        TopRightA = 64,
        ShelfHolderDown = 128,
        ShelfHolderTopA = 256,
        ShelfHolderTopB = 512,
        ShelfHolderTopC = 1024,
        ShelfHolderTopD = 2048,
        ShelfHolderDownA = 4096,
        ShelfHolderDownB = 8192
    }

    /// <summary>
    /// Kinds of the screw catalogue entries (Screw.screwType).
    /// </summary>
    public class ConfigurationEnums
    {
        public enum ScrewTypeEnum
        {
            cylRoundHead = 0,
            cylSunkhead = 1,
            cylTruss = 2
        }
    }
}
