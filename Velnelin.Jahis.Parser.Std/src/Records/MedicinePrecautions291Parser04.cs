namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“薬品服用注意レコード”(รูปแบบการบันทึกระวังการใช้ยา ในกรณีที่มีมากกว่า 1 ชนิด).
    /// </summary>
    internal class MedicinePrecautions291Parser04 : MedicinePrecautions291Parser03
    {
    }
}
