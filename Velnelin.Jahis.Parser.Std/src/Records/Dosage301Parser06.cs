namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“用法レコード”(รูปแบบการบันทึกวิธีการใช้ยา).
    /// </summary>
    internal class Dosage301Parser06 : Dosage301Parser05
    {
    }
}
