namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“薬品レコード”(รูปแบบการบันทึกชื่อยา).
    /// </summary>
    internal class Medicine201Parser05 : Medicine201Parser04
    {
    }
}
