/*
 * Collects the pieces of a JAHIS QR that was split over several codes and joins them back into one
 * text. Each piece carries a control line "911,id,total,page". Append parses that line, starts a
 * new buffer whenever the id changes, and stores the piece in its page slot. Completed becomes
 * true once every slot is filled, and only then may JoinQr be called. The id, the total and the
 * slot array are reset together by Clear, so they always describe the same split set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Velnelin.Jahis.Parser.Std.Records;

namespace Velnelin.Jahis.Parser.Std
{
    public class JahisSplitQrReader
    {
        public class SplitData
        {
            public string Id { get; set; } = string.Empty;
            public int Total { get; set; }
            public int Page { get; set; }
        }

        /// <summary>
        /// The pattern has no anchor, so it can match anywhere in the text. The id is 1 to 14
        /// digits, and the total and page are 1 to 3 digits each. For example, "911,123,3,2" gives
        /// id "123", total 3 and page 2.
        /// </summary>
        private const string RegexPattern = @"911,(?<ID>\d{1,14}),(?<TOTAL>\d{1,3}),(?<PAGENO>\d{1,3})";

        private int _totalCount;
        private string _splitId = string.Empty;
        private string[] _splitQr = new string[0];

        public JahisSplitQrReader()
        {
            this.Clear();
        }

        public bool Completed
        {
            get
            {
                // With no total yet (after Clear) the result is false, even though All over a
                // zero-length array would return true.
                if (_totalCount > 0)
                {
                    return _splitQr.All(x => !string.IsNullOrEmpty(x));
                }

                return false;
            }
        }

        public bool Append(string qr)
        {
            if (!ParserHelper.IsJahisQr(qr))
            {
                throw new ArgumentException(@"Not jahis qr.", nameof(qr));
            }

            if (!IsSplitQr(qr))
            {
                throw new ArgumentException(@"Not split qr.", nameof(qr));
            }

            var parsedData = this.Parse(qr);
            // A piece with a different id discards every stored piece and sizes a fresh buffer
            // from that piece's own total.
            if (!string.Equals(parsedData.Id, _splitId))
            {
                Clear(parsedData.Id, parsedData.Total);
            }

            // Pages are 1-based, so page 1 goes to slot 0. A repeated page overwrites the earlier
            // piece. A page of 0, or one above the total first seen for this id, falls outside the
            // array and throws IndexOutOfRangeException.
            var index = parsedData.Page - 1;
            _splitQr[index] = qr;

            return this.Completed;
        }

        public string JoinQr()
        {
            if (!this.Completed)
            {
                throw new InvalidOperationException(@"Not completed.");
            }

            var joinQrLines = new List<string>();

            // first line
            var firstQrLines = this.SplitToLine(_splitQr.First())
                .Where(x => !String.IsNullOrEmpty(x))
                .Where(x => !x.StartsWith(@"911,"));
            // Only the first piece keeps its JAHISTC header line, and blank lines and 911 control
            // lines are dropped from it.
            joinQrLines.AddRange(firstQrLines);

            // second to last lines
            foreach (var qr in _splitQr.Skip(1))
            {
                // Later pieces also drop lines that start with JAHISTC, so the version header
                // appears only once in the joined text.
                var qrLines = this.SplitToLine(qr)
                    .Where(x => !x.StartsWith(@"JAHISTC"))
                    .Where(x => !String.IsNullOrEmpty(x))
                    .Where(x => !x.StartsWith(@"911,"));
                joinQrLines.AddRange(qrLines);
            }

            // join string and last crlf
            joinQrLines.Add(string.Empty);
            // The trailing empty entry makes the result end with CRLF; for example, lines A and B
            // join to "A\r\nB\r\n".
            return string.Join("\r\n", joinQrLines);
        }

        private IEnumerable<string> SplitToLine(string s)
        {
            // Removing every CR before splitting on LF lets both CRLF and LF input give the same
            // lines.
            return s.Replace("\r", string.Empty).Split('\n');
        }

        public static bool IsSplitQr(string qr)
        {
            // Multiline lets ^ match at the start of any line, so a 911 line anywhere in the text
            // marks the QR as split.
            return Regex.IsMatch(qr, @"^911,", RegexOptions.Multiline);
        }

        public void Clear()
        {
            this.Clear(string.Empty, 0);
        }

        /// <summary>
        /// Clear() passes total 0, which leaves a zero-length array that Completed treats as not
        /// complete.
        /// </summary>
        private void Clear(string id, int totalCount)
        {
            _splitId = id;
            _totalCount = totalCount;
            _splitQr = new string[totalCount];
        }

        private SplitData Parse(string qr)
        {
            var regex = new Regex(RegexPattern, RegexOptions.Multiline);
            var match = regex.Match(qr);

            if (!match.Success)
            {
                throw new ArgumentException(@"Split not match.");
            }

            return new SplitData()
            {
                Id = match.Groups["ID"].Value,
                Total = int.Parse(match.Groups["TOTAL"].Value),
                Page = int.Parse(match.Groups["PAGENO"].Value)
            };
        }
    }
}
