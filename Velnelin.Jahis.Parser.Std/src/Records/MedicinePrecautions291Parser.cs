/*
 * Routes type-291 record lines to a version-specific parser. IsRecordMatch tests only the leading
 * "291,", and Create then returns the parser for the given version. For Tc01, that parser's
 * IsMatch is always false and its Parse returns MedicinePrecautions291.Empty without reading the
 * line. Callers that check IsMatch before calling Parse therefore skip these lines under Tc01.
 */
using System;
using System.Text.RegularExpressions;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“薬品服用注意レコード”(รูปแบบการบันทึกระวังการใช้ยา ในกรณีที่มีมากกว่า 1 ชนิด).
    /// </summary>
    internal abstract class MedicinePrecautions291Parser : IRecordParser<MedicinePrecautions291Parser, JahisRecord.MedicinePrecautions291>
    {
        /// <summary>記録No.</summary>
        public static readonly int RecordNo = 291;

        /// <summary>バイトストリングが記録「薬品服用注意レコード」に対応しているかを調べる</summary>
        /// <param name="record">対象のバイト・ストリング。</param>
        /// <returns>真。指定したストリングが対象の記録に対応する且つ解析の可能性がある。</returns>
        /// <returns>偽。指定したストリングが対象の記録に対応していない。</returns>
        public static bool IsRecordMatch(string record)
        {
            // Routing and validation are separate: a line can pass here and still fail the
            // versioned IsMatch.
            return System.Text.RegularExpressions.Regex.IsMatch(record, @"^291,");
        }

        /// <summary>JAHISバージョンを定義する記録解析クラスを生成する。</summary>
        /// <param name="jahisVersion">JAHISバージョン定義.</param>
        /// <returns><see cref="Velnelin.Jahis.Parser.Std.Records.MedicinePrecautions291Parser"/>記録解析クラス。</returns>
        public static MedicinePrecautions291Parser Create(Enums.JahisVersion jahisVersion)
        {
            // Tc02 reads RpNo and a note of up to 400 characters; Tc03 to Tc07 also read an author
            // digit.
            switch (jahisVersion)
            {
                case Enums.JahisVersion.JahisTc01:
                    return new MedicinePrecautions291Parser01();
                case Enums.JahisVersion.JahisTc02:
                    return new MedicinePrecautions291Parser02();
                case Enums.JahisVersion.JahisTc03:
                    return new MedicinePrecautions291Parser03();
                case Enums.JahisVersion.JahisTc04:
                    return new MedicinePrecautions291Parser04();
                case Enums.JahisVersion.JahisTc05:
                    return new MedicinePrecautions291Parser05();
                case Enums.JahisVersion.JahisTc06:
                    return new MedicinePrecautions291Parser06();
                case Enums.JahisVersion.JahisTc07:
                    return new MedicinePrecautions291Parser07();
                default:
                    // Versions not listed throw ArgumentException rather than yielding a parser.
                    throw new System.ArgumentException("JAHISバージョン情報を特定できません。", "jahisVersion");
            }
        }

        /// <summary>
        /// Protected, so parsers are obtained through Create.
        /// </summary>
        protected MedicinePrecautions291Parser() { }

        public abstract bool IsMatch(string record);

        public abstract JahisRecord.MedicinePrecautions291 Parse(string record);
    }
}
