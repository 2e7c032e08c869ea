/*
 * Adds nothing: behaves exactly like SplitControl911Parser05, hence like SplitControl911Parser03.
 */
using Velnelin.Jahis.Parser.Std.Records;

namespace Velnelin.Jahis.Parser.Std.Records
{
    internal class SplitControl911Parser06: SplitControl911Parser05 { }
}
