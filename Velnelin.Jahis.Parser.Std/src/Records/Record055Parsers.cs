/*
 * Provides the record type 55 (prescribing doctor) parsers. Create maps each of TC01 to TC07 to a
 * version class and throws ArgumentException for any other value. The TC01 parser reads the
 * doctor's name and department, passes the record to the shared null validator first, and throws
 * FormatException when the line does not fit its pattern.
 */
using System;
using System.Text.RegularExpressions;
using Velnelin.Jahis.Parser.Std.Enums;

namespace Velnelin.Jahis.Parser.Std.Records
{
    //  レコード内容制限
    //  RECORD   PRESCRIBE_DOCTOR   TYPE   NOTE
    //  55   PrescribeDoctor   D   処方－医師
    //  To74：55,D,（処方医師名）,（診療科）
    //  TypeⅡ：55,D,（処方医師名）,（診療科）,（入力者）
    abstract class PrescribeDoctor055Parser : IRecordParser<PrescribeDoctor055Parser, JahisRecord.PrescribeDoctor055>
    {
        public static readonly int RecordNo = 55;
        public abstract bool IsMatch(string record);
        public abstract JahisRecord.PrescribeDoctor055 Parse(string record);
        /// <summary>
        /// The comma after 55 keeps lines starting 550 from matching.
        /// </summary>
        public static bool IsRecordMatch(string record) => Regex.IsMatch(record, "^55,");

        public static PrescribeDoctor055Parser Create(JahisVersion jahisVersion)
        {
            switch (jahisVersion)
            {
                case JahisVersion.JahisTc01:
                    return new PrescribeDoctor055Parser01();
                case JahisVersion.JahisTc02:
                    return new PrescribeDoctor055Parser02();
                case JahisVersion.JahisTc03:
                    return new PrescribeDoctor055Parser03();
                case JahisVersion.JahisTc04:
                    return new PrescribeDoctor055Parser04();
                case JahisVersion.JahisTc05:
                    return new PrescribeDoctor055Parser05();
                case JahisVersion.JahisTc06:
                    return new PrescribeDoctor055Parser06();
                case JahisVersion.JahisTc07:
                    return new PrescribeDoctor055Parser07();
                default:
                    throw new ArgumentException("JAHISバージョン情報を特定できません。", nameof(jahisVersion));
            }
        }
    }

    /// <summary>
    /// JAHISバージョンTC01  【利用者の医療機関】
    /// </summary>
    class PrescribeDoctor055Parser01 : PrescribeDoctor055Parser
    {
        #region Basic methods

        /// <summary>
        /// Both fields must be present, up to 256 non-comma characters each, and text after the
        /// department is ignored. "55,Name,Internal,1" matches with department Internal, while
        /// "55,Name" fails.
        /// </summary>
        private readonly string RegexPattern = @"^55,(?<FullName>[^,]{0,256}),(?<TreatmentDepartment>[^,]{0,256})";
        
        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            return Regex.IsMatch(record, RegexPattern);
        }

        public override JahisRecord.PrescribeDoctor055 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);

            // Reached when the department field or its comma is missing, or when a field runs past
            // 256 characters.
            if (!match.Success)
            {
                // 無効なレコード
                throw new FormatException("フォーマット相違エラー。55:処方－医師レコードの解析に失敗しました。");
            }

            // Both values are copied as raw text without further checks.
            var unit = new JahisRecord.PrescribeDoctor055
            {
                FullName = match.Groups["FullName"].Value, // 処方医師名
                TreatmentDepartment = match.Groups["TreatmentDepartment"].Value, // 診療科
            };

            return unit;
        }

        #endregion
    }
}
