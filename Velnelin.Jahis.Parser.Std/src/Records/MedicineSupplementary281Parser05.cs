namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“薬品補足レコード”(รูปแบบการบันทึกชื่อเสริม ในกรณีที่มีมากกว่า 1 ตัว).
    /// </summary>
    internal class MedicineSupplementary281Parser05 : MedicineSupplementary281Parser04
    {
    }
}
