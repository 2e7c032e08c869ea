/*
 * Supplies shared error texts: a message for an unknown version, and a format-error prefix to
 * which a detail is appended (nothing is appended for null).
 */
namespace Velnelin.Jahis.Parser.Std.Records
{
    internal class JahisRecordParserHelper
    {
        public const string IllegalVersionRecordMessage = "JAHISバージョン情報を特定できません。";

        public static string FormatErrorMessage(string detail)
        {
            return @"フォーマット相違エラー。" + (detail ?? string.Empty);
        }
    }
}
