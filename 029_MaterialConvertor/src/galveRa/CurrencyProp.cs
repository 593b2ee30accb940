/*
 * Describes a currency as a named list entry with an indication (also its ToString text), a
 * hundredth-unit label, a main flag and an exchange value.
 */
namespace galveRa {
  /// <summary>
  /// Summary description for CurrencyProp.
  /// </summary>

  public class CurrencyProp : ListObject {
    public CurrencyProp()
        : base("DEFAULT") {
      indication = "DEF";
      hundredth = "DEF";
      main = false;
      exchange = 1.0;
    }

    public CurrencyProp(string name, string indication, string hundredth)
        : base(name) {
      this.indication = indication;
      this.hundredth = hundredth;
      main = false;
      exchange = 0.0;
    }

    /// <summary>
    /// Copies the labels and exchange value, but main is always reset to false.
    /// </summary>
    public CurrencyProp(CurrencyProp prop)
        : base(prop) {
      indication = prop.indication;
      hundredth = prop.hundredth;
      main = false;
      exchange = prop.exchange;
    }

    /// <summary>
    /// The currency fields are copied only when the source is a CurrencyProp; main is left
    /// unchanged.
    /// </summary>
    public override void copyFrom(ListObject object_Renamed) {
      base.copyFrom(object_Renamed);

      if (object_Renamed is CurrencyProp) {
        CurrencyProp cp;
        cp = (CurrencyProp)object_Renamed;
        indication = cp.indication;
        hundredth = cp.hundredth;
        exchange = cp.exchange;
      }
    }

    public override string ToString() {
      return indication;
    }

    public string indication;
    public string hundredth;
    public bool main;
    public double exchange;
  }
}
