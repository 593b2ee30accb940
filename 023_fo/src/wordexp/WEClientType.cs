/*
 * Integer client-type codes 1 and 2, with a check that a value is one of them.
 */
namespace wordexp
{
    public class WEClientType
    {
        public const int weClientNaturalPerson = 1;
        public const int weClientJuridicalPerson = 2;

        public static bool valid(int value) {
            // Inclusive range check, so 0 and 3 both return false.
            return (value >= weClientNaturalPerson && value <= weClientJuridicalPerson);
        }
    }
}
