/*
 * Builds a render surface description. The constructor passes the tag and the count 7 to the
 * ComplexType base, then adds one named numeric element for each argument.
 */
using drarebex.xml;

namespace xml.render
{
    /// <summary>
    /// SurfaceProperty ::= { Shininess, Roughness, Transparency, SelfIllumination, Reflection,
    /// Randomness, Refraction }
    /// </summary>
    public class SurfacePropertyType : ComplexType
    {
        public SurfacePropertyType(string tag, double shininess, double roughness, double transparency,
            double selfillum, double reflection, double randomness, double refraction)
            : base(tag, 7)
        {
            // Elements are added in the same order as the grammar in the class summary, and the
            // seven calls match the 7 given to the base.
            addElement("Shininess", shininess);
            addElement("Roughness", roughness);
            addElement("Transparency", transparency);
            addElement("SelfIllumination", selfillum);
            addElement("Reflection", reflection);
            addElement("Randomness", randomness);
            addElement("Refraction", refraction);
        }
    }
}
