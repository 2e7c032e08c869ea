namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“薬品レコード”(รูปแบบการบันทึกชื่อยา).
    /// </summary>
    internal class Medicine201Parser02 : Medicine201Parser01
    {
    }
}
