namespace galveRa
{
    /// <summary>
    /// Priced operation of the bank's operation list ("work").
    /// </summary>
    public class OperationProp : ListObject
    {
        public string code = string.Empty;
        public string comments = string.Empty;
        public int measure;
        public double price;
        public CurrencyProp currency;
    }
}
