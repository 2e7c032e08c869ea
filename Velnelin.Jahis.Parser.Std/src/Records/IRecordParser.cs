/*
 * Internal contract: test whether a record string applies, then parse it into a covariant model.
 */
namespace Velnelin.Jahis.Parser.Std.Records
{
    interface IRecordParser<TParser, out VModel>
    {
        bool IsMatch(string record);

        VModel Parse(string record);
    }
}
