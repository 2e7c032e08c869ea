namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“処方－医師レコード”(รูปแบบการบันทึกข้อมูลใบสั่งยา - คุณหมอ).
    /// </summary>
    /// <remarks>
    ///  空文字は仕様で定義されていませんが、実装上可とします。
    /// </remarks>
    internal class PrescribeDoctor055Parser05 : PrescribeDoctor055Parser04
    {
    }
}
