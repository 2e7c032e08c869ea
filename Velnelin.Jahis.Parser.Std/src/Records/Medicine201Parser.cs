/*
 * Chooses the type-201 parser for a standard version. IsRecordMatch only looks at the leading
 * "201,", so a caller can route a line before knowing its version. Create maps each of the seven
 * versions to its class, and the instance's IsMatch and Parse then handle the full field list.
 */
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“薬品レコード”(รูปแบบการบันทึกชื่อยา).
    /// </summary>
    /// <remarks>
    ///  空文字は仕様で定義されていませんが、実装上可とします。
    /// </remarks>
    internal abstract class Medicine201Parser : IRecordParser<Medicine201Parser, JahisRecord.Medicine201>
    {
        /// <summary>記録No.</summary>
        public static readonly int RecordNo = 201;

        /// <summary>バイトストリングが記録「薬品レコード」に対応しているかを調べる</summary>
        /// <param name="record">対象のバイト・ストリング。</param>
        /// <returns>真。指定したストリングが対象の記録に対応する且つ解析の可能性がある。</returns>
        /// <returns>偽。指定したストリングが対象の記録に対応していない。</returns>
        public static bool IsRecordMatch(string record)
        {
            // Prefix test only: "201,,,,,," and "201,garbage" both return true here.
            return System.Text.RegularExpressions.Regex.IsMatch(record, @"^201,");
        }

        public static Medicine201Parser Create(Enums.JahisVersion jahisVersion)
        {
            // Tc01 and Tc02 read six fields after the record number; Tc03 to Tc07 also read a
            // seventh field, the author digit.
            switch (jahisVersion)
            {
                case Enums.JahisVersion.JahisTc01:
                    return new Medicine201Parser01();
                case Enums.JahisVersion.JahisTc02:
                    return new Medicine201Parser02();
                case Enums.JahisVersion.JahisTc03:
                    return new Medicine201Parser03();
                case Enums.JahisVersion.JahisTc04:
                    return new Medicine201Parser04();
                case Enums.JahisVersion.JahisTc05:
                    return new Medicine201Parser05();
                case Enums.JahisVersion.JahisTc06:
                    return new Medicine201Parser06();
                case Enums.JahisVersion.JahisTc07:
                    return new Medicine201Parser07();
                default:
                    // An unlisted version throws ArgumentException naming the jahisVersion
                    // parameter.
                    throw new System.ArgumentException("JAHISバージョン情報を特定できません。", "jahisVersion");
            }
        }

        protected Medicine201Parser() { }

        public abstract bool IsMatch(string record);

        public abstract JahisRecord.Medicine201 Parse(string record);
    }
}
