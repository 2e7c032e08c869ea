/*
 * Handles JAHIS 911 records, lines that begin with "911,", through a SplitControl911Parser
 * hierarchy whose Create picks one class per JAHIS version. Besides Parse, the base declares
 * ParseFromQr, which takes QR text rather than a single record line. Versions 1 and 2 accept any
 * input and return Empty from both parse methods.
 */
using Velnelin.Jahis.Parser.Std.Enums;
using static Velnelin.Jahis.Parser.Std.Records.JahisRecord;
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// JAHIS形式の911:分割管理情報レコードを解析するParserクラス。
    /// </summary>
    internal abstract class SplitControl911Parser : IRecordParser<SplitControl911Parser, SplitControl911>
    {
        /// <summary>
        /// レコード番号
        /// </summary>
        public static readonly int RecordNo = 911;

        public abstract bool IsMatch(string record);

        /// <summary>
        /// A second entry point next to Parse, with the same result type, that takes the QR text as
        /// its input.
        /// </summary>
        public abstract SplitControl911 ParseFromQr(string qr);

        public abstract SplitControl911 Parse(string record);

        /// <summary>
        /// Checks only the "911," prefix, for any version. A null record makes Regex.IsMatch throw
        /// ArgumentNullException.
        /// </summary>
        public static bool IsRecordMatch(string record)
        {
            return Regex.IsMatch(record, @"^911,");
        }

        /// <summary>
        /// Version 2 maps to an empty subclass of version 1. An unlisted value throws
        /// ArgumentException.
        /// </summary>
        public static SplitControl911Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new SplitControl911Parser01();
                case JahisVersion.JahisTc02:
                    return new SplitControl911Parser02();
                case JahisVersion.JahisTc03:
                    return new SplitControl911Parser03();
                case JahisVersion.JahisTc04:
                    return new SplitControl911Parser04();
                case JahisVersion.JahisTc05:
                    return new SplitControl911Parser05();
                case JahisVersion.JahisTc06:
                    return new SplitControl911Parser06();
                case JahisVersion.JahisTc07:
                    return new SplitControl911Parser07();
                default:
                    throw new ArgumentException("JAHISバージョン情報を特定できません。", nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// JAHIS形式の911:分割管理情報レコードを解析するParserクラス。
    /// </summary>
    internal class SplitControl911Parser01 : SplitControl911Parser
    {
        /// <summary>
        /// Unlike the version 1 parsers of the other record types, this returns true for every
        /// string, including null. A true result therefore says nothing about the record's content.
        /// </summary>
        public override bool IsMatch(string record)
        {
            return true;
        }

        /// <summary>
        /// Returns the shared Empty record without reading the QR text.
        /// </summary>
        public override SplitControl911 ParseFromQr(string qr)
        {
            return SplitControl911.Empty;
        }

        /// <summary>
        /// Returns the shared Empty record without reading the input, the same result ParseFromQr
        /// gives in this version.
        /// </summary>
        public override SplitControl911 Parse(string record)
        {
            return SplitControl911.Empty;
        }
    }

    /// <summary>
    /// JAHIS形式の911:分割管理情報レコードを解析するParserクラス。
    /// </summary>
    internal class SplitControl911Parser02 : SplitControl911Parser01
    {
    }
}
