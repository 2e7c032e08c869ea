/*
 * Point-table category codes: no member has the value 2.
 */
using System.Xml.Serialization;

namespace PrescribeCommon.Jahis.Models
{
    public enum JahisPointType
    {
        Undefined, // 不定

        Medical = 1, // 医科

        Dental = 3, // 歯科

        Dispense = 4, // 調剤
    }
}
