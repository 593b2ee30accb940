namespace galveRa
{
    /// <summary>
    /// Operation done on a material or assortment, with the amount per unit.
    /// </summary>
    public class AccOperationProp
    {
        public OperationProp operation;
        public double value_Renamed = 1.0;
    }
}
