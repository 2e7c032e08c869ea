/*
 * Gender codes: Undefined is the zero default, and the other two are numbered 1 and 2.
 */
using System.Xml.Serialization;

namespace PrescribeCommon.Jahis.Models
{
    public enum JahisGender
    {
        Undefined,

        Male = 1,

        Female = 2,
    }
}
