/*
 * Turns JAHIS QR text into a parsed model in two stages: the lines are first grouped into a
 * section tree, and then each section is parsed into the model. A FormatException passes through
 * unchanged, and any other failure is wrapped in one, so callers only need to catch a single
 * exception type.
 */
using System;
using System.Collections.Generic;
using Velnelin.Jahis.Parser.Std.Records;
using Velnelin.Jahis.Parser.Std.Parser;

namespace Velnelin.Jahis.Parser.Std
{
    public class JahisParser
    {
        public JahisParserModel Parse(string qr)
        {
            return this.Parse(ParserHelper.SplitLine(qr));
        }
        public JahisParserModel Parse(IEnumerable<string> qrLines)
        {
            try
            {
                var sectionTreeParser = new SectionTreeParser();
                var sectionTree = sectionTreeParser.Parse(qrLines);

                var sectionParser = new SectionParser();
                var parserModel = sectionParser.Parse(sectionTree);

                return parserModel;
            }
            catch (FormatException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // The original exception is kept as InnerException, so its cause is still
                // available.
                throw new FormatException(@"JAHIS情報解析エラー 解析中に対応外のエラーが発生しました。", ex);
            }
        }
    }
}
