/*
 * Maps JahisMedicineCodeType values to Japanese display labels and tells whether a value names an
 * actual code system.
 */
using System.Collections.Generic;

namespace PrescribeCommon.Jahis.Models
{
    public static class JahisMedicineCodeTypeExtensions
    {
        public static string DisplayName(this JahisMedicineCodeType jahisMedicineCodeType)
        {
            // The dictionary is rebuilt on every call; a value missing from it, such as an integer
            // cast outside the defined members, falls to the KeyNotFoundException handler and
            // reads the same as Undefined.
            var convertor = new Dictionary<JahisMedicineCodeType, string>
            {
                { JahisMedicineCodeType.Undefined, "未定義"  },
                { JahisMedicineCodeType.Nothing, "コードなし" },
                { JahisMedicineCodeType.Receipt, "レセプト電算コード" },
                { JahisMedicineCodeType.Kosei, "厚労省コード" },
                { JahisMedicineCodeType.Yj, "YJコード" },
                { JahisMedicineCodeType.Hot, "HOTコード" },
            };

            try
            {
                return convertor[jahisMedicineCodeType];
            }
            catch (KeyNotFoundException)
            {
                return "未定義";
            }
        }

        public static bool Enabled(this JahisMedicineCodeType jahisMedicineCodeType)
        {
            // Only the four code systems pass; Undefined, Nothing and any other value count as
            // disabled.
            return (jahisMedicineCodeType == JahisMedicineCodeType.Receipt || jahisMedicineCodeType == JahisMedicineCodeType.Kosei ||
                    jahisMedicineCodeType == JahisMedicineCodeType.Yj || jahisMedicineCodeType == JahisMedicineCodeType.Hot);
        }
    }
}
