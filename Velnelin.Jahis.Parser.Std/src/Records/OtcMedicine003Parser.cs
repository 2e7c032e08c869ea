/*
 * Parses the OTC medicine record (record 3) through an abstract base with one subclass per JAHIS
 * version, chosen by Create. IsRecordMatch checks only the leading "3,", so a caller can route a
 * line by its record number before using the version-specific IsMatch and Parse. For TC01 and TC02
 * the record is not read at all: IsMatch is always false and Parse returns Empty.
 */
using System;
using System.Text.RegularExpressions;
using Velnelin.Jahis.Parser.Std.Enums;

namespace Velnelin.Jahis.Parser.Std.Records
{
    internal abstract class OtcMedicine003Parser : IRecordParser<OtcMedicine003Parser, JahisRecord.OtcMedicine003>
    {
        /// <summary>
        /// RecordNo is the number at the start of each line of this record, matching the "3,"
        /// prefix that IsRecordMatch checks.
        /// </summary>
        public static readonly int RecordNo = 3;

        /// <summary>
        /// There is no null guard here, so a null record makes Regex.IsMatch throw
        /// ArgumentNullException.
        /// </summary>
        public static bool IsRecordMatch(string record)
        {
            return Regex.IsMatch(record, "^3,");
        }

        public abstract bool IsMatch(string record);
        public abstract JahisRecord.OtcMedicine003 Parse(string record);
        
        /// <summary>
        /// Maps each supported version to its subclass. Any other value, such as an invalid
        /// version, throws ArgumentException.
        /// </summary>
        public static OtcMedicine003Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new OtcMedicine003Parser01();
                case JahisVersion.JahisTc02:
                    return new OtcMedicine003Parser02();
                case JahisVersion.JahisTc03:
                    return new OtcMedicine003Parser03();
                case JahisVersion.JahisTc04:
                    return new OtcMedicine003Parser04();
                case JahisVersion.JahisTc05:
                    return new OtcMedicine003Parser05();
                case JahisVersion.JahisTc06:
                    return new OtcMedicine003Parser06();
                case JahisVersion.JahisTc07:
                    return new OtcMedicine003Parser07();
                default:
                    throw new ArgumentException(JahisRecordParserHelper.IllegalVersionRecordMessage, nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// 一般用医薬品レコード（JAHIS-TC01）を解析するクラスです。
    /// </summary>
    internal class OtcMedicine003Parser01 : OtcMedicine003Parser
    {
        /// <summary>
        /// 常に false を返します。
        /// </summary>
        /// <param name="record">既定なし。</param>
        /// <returns>常に false。</returns>
        public override bool IsMatch(string record)
        {
            // For these versions every line fails the check, even one that starts with "3,".
            return false;
        }

        /// <summary>
        /// 常に空のインスタンスを返します。
        /// </summary>
        /// <param name="record">既定なし。</param>
        /// <returns>常に空</returns>
        public override JahisRecord.OtcMedicine003 Parse(string record)
        {
            // Returns Empty without reading the record, so a null record is accepted here. The
            // TC02 subclass inherits this behaviour unchanged.
            return JahisRecord.OtcMedicine003.Empty;
        }
    }

    /// <summary>
    /// 一般用医薬品レコード（JAHIS-TC02）を解析するクラスです。
    /// </summary>
    internal class OtcMedicine003Parser02 : OtcMedicine003Parser01
    {
    }
}
