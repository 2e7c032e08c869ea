/*
 * Base for the version-record parsers, plus a quick detector that reads only the version name.
 * ParseVersionStringOnly takes "JAHISTC" and two digits from the start of the text and maps them
 * to a JahisVersion through FromAliasName. It throws FormatException when there is no such prefix
 * or the name is not recognised. Its result can be passed to Create, which returns the parser
 * subclass for that version or throws ArgumentException.
 */
using System;
using System.Text.RegularExpressions;
using Velnelin.Jahis.Parser.Std.Enums;

namespace Velnelin.Jahis.Parser.Std.Records
{
    internal abstract class VersionRecordParser
    {
        public static readonly int RecordNo;

        public abstract bool IsMatch(string record);
        public abstract JahisRecord.VersionRecord Parse(string record);

        public static JahisVersion ParseVersionStringOnly(string record)
        {
            // There is no end anchor, so both "JAHISTC07,1" and "JAHISTC07" yield "JAHISTC07", and
            // whatever follows is ignored.
            var regexPattern = @"^(?<VERSION>JAHISTC\d{2})";
            var regex = new Regex(regexPattern);
            var match = regex.Match(record);
            if (!match.Success) throw new FormatException(@"JAHIS規格ではありません。");

            var rawString = match.Groups["VERSION"].Value;

            // A well-formed prefix such as "JAHISTC99" still fails here if FromAliasName does not
            // recognise it.
            var jahisVersion = JahisVersion.Invalid.FromAliasName(rawString);
            if (jahisVersion.IsInvalid()) throw new FormatException(@"JAHIS規格ではありません。");

            return jahisVersion;
        }

        public static VersionRecordParser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new VersionRecordParser01();
                case JahisVersion.JahisTc02:
                    return new VersionRecordParser02();
                case JahisVersion.JahisTc03:
                    return new VersionRecordParser03();
                case JahisVersion.JahisTc04:
                    return new VersionRecordParser04();
                case JahisVersion.JahisTc05:
                    return new VersionRecordParser05();
                case JahisVersion.JahisTc06:
                    return new VersionRecordParser06();
                case JahisVersion.JahisTc07:
                    return new VersionRecordParser07();
                default:
                    throw new ArgumentException(JahisRecordParserHelper.IllegalVersionRecordMessage, nameof(jahisVersion));
            }
        }
    }
}
