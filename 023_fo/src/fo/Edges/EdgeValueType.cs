/*
 * Sign kinds as distinct power-of-two flags, combinable with bitwise OR.
 */
namespace fo.Edges {
    public class EdgeValueType {
        public const int VALUE_POSITIVE = 1;
        public const int VALUE_NEGATIVE = 2;
        public const int VALUE_ZERO = 4;
    }
}
