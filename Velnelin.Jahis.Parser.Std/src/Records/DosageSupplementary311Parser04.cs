namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“用法補足レコード”(รูปแบบการบันทึกคำย่อที่ใช้ในใบสั่งยา).
    /// </summary>
    internal class DosageSupplementary311Parser04 : DosageSupplementary311Parser03
    {
    }
}
