/*
 * Parses the 911 split-control record for this parser and the parsers derived from it. ParseFromQr
 * scans a whole QR for lines starting with "911," and hands a single hit to Parse. Parse extracts
 * the group ID, the total page count and the page number from that line. IsMatch tests one record
 * against the same full pattern.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Velnelin.Jahis.Parser.Std.Records;

namespace Velnelin.Jahis.Parser.Std.Records
{
    internal class SplitControl911Parser03: SplitControl911Parser02 {
        /// <summary>
        /// Anchored only at the start, so text after the page number is allowed; "911,12345,3,2"
        /// gives GroupId "12345", SplitCount 3, PageNo 2. With at most three digits, int.Parse
        /// cannot overflow.
        /// </summary>
        private readonly string RegexPattern = @"^911,(?<ID>\d{1,14}),(?<TOTAL>\d{1,3}),(?<PAGENO>\d{1,3})";

        // 分割制御レコード候補のレコード記録方式IDレコード有無のみ確認するための、スタートパターン
        private readonly string RegexShortPattern = @"^911,";

        public override bool IsMatch(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            
            return Regex.IsMatch(record, RegexPattern);
        }
        
        public override JahisRecord.SplitControl911 ParseFromQr(string qr)
        {
            var lines = ParserHelper.SplitLine(qr);
            
            // The short pattern also catches malformed 911 lines, so they fail in Parse with a
            // FormatException instead of being skipped.
            var matchedLines = lines.Where(x => Regex.IsMatch(x, RegexShortPattern)).ToArray();

            switch (matchedLines.Length)
            {
                case 0: 
                    // 0件の時は、分割しない[分割制御レコード無しは許容できる]。
                    return JahisRecord.SplitControl911.Empty;
                case 1: 
                    return Parse(matchedLines[0]);
                default:
                    // 1を超える[分割制御レコードが複数存在している]場合は、エラー
                    throw new System.FormatException("フォーマット相違エラー。911:分割制御レコードが複数存在します。");
            }
        }

        public override JahisRecord.SplitControl911 Parse(string record)
        {
            JahisParserValidator.AssertValidateArgumentNullOfRecordString(record);
            
            var regex = new Regex(RegexPattern);
            var match = regex.Match(record);
            if (!match.Success)
            {
                throw new System.FormatException("フォーマット相違エラー。911:分割制御レコードの解析に失敗しました。");
            }

            var result = new JahisRecord.SplitControl911
            {
                GroupId = match.Groups["ID"].Value,
                SplitCount = int.Parse(match.Groups["TOTAL"].Value),
                PageNo = int.Parse(match.Groups["PAGENO"].Value)
            };
            
            return result;
        }
    }
}
