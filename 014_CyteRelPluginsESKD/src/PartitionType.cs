/*
 * Defines the eight specification section codes 0–7 with a range check, and a list of the matching
 * localized section names in the same order. Because list positions equal the codes, a code that
 * passes valid can index the name list directly.
 */
using System.Collections.Generic;

namespace CyteRel.Plugins.ESKD
{
    public class PartitionType
    {
        public const int DOCUMENTATION = 0;     ///< Раздел спецификации "Документация".
        public const int COMPLEX = 1;           ///< Раздел спецификации "Комплексы".
        public const int ASSEMBLYUNIT = 2;      ///< Раздел спецификации "Сборочные единицы".
        public const int COMPONENT = 3;         ///< Раздел спецификации "Детали".
        public const int STANDARDPART = 4;      ///< Раздел спецификации "Стандартные изделия".
        public const int OTHERSPART = 5;        ///< Раздел спецификации "Прочие изделия".
        public const int MATERIAL = 6;          ///< Раздел спецификации "Материалы".
        public const int COMPLETE = 7;          ///< Раздел спецификации "Комплекты".


        /// <summary>
        /// The bounds rely on DOCUMENTATION and COMPLETE being the lowest and highest codes, so a
        /// section added after COMPLETE must also move this upper bound.
        /// </summary>
        public static bool valid(int value_Renamed)
        {
            // Accepts only 0 through 7 inclusive.
            if ((value_Renamed < DOCUMENTATION) || (value_Renamed > COMPLETE))
                return false;
            return true;
        }
    }

    public class PartitionName
    {
        /// <summary>
        /// Each instance gets its own public, mutable list, filled by the constructor.
        /// </summary>
        public List<string> _list = new List<string>();
        
        /// <summary>
        /// These static readonly names are read once, when the class is first used; later culture
        /// changes do not update them.
        /// </summary>
        public static readonly string DOCUMENTATION = Specification.SpecificationResource.ID_DOC;
        public static readonly string COMPLEX = Specification.SpecificationResource.ID_COMPLEX;
        public static readonly string ASSEMBLYUNIT = Specification.SpecificationResource.ID_ASSEMBLY_UNIT;
        public static readonly string COMPONENT = Specification.SpecificationResource.ID_DETAIL;
        public static readonly string STANDARDPART = Specification.SpecificationResource.ID_STANDART_PART;
        public static readonly string OTHERSPART = Specification.SpecificationResource.ID_OTHER_PART;
        public static readonly string MATERIAL = Specification.SpecificationResource.ID_MATERIAL;
        public static readonly string COMPLETE = Specification.SpecificationResource.ID_SET;

        /// <summary>
        /// The add order must follow the codes: index 3 gives COMPONENT, matching code 3.
        /// </summary>
        public PartitionName()
        {
            _list.Add(DOCUMENTATION);
            _list.Add(COMPLEX);
            _list.Add(ASSEMBLYUNIT);
            _list.Add(COMPONENT);
            _list.Add(STANDARDPART);
            _list.Add(OTHERSPART);
            _list.Add(MATERIAL);
            _list.Add(COMPLETE);
        }
    }
}
