namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“薬品服用注意レコード”(รูปแบบการบันทึกระวังการใช้ยา ในกรณีที่มีมากกว่า 1 ชนิด).
    /// </summary>
    internal class MedicinePrecautions291Parser01 : MedicinePrecautions291Parser
    {
        /// <summary>記録の妥当性を検査</summary>
        /// <param name="record">妥当性を調べるストリング。</param>
        /// <returns>
        /// 真。指定したストリングが妥当であった場合。
        /// 偽。指定したストリングが妥当ではなかった場合。
        /// </returns>
        public override bool IsMatch(string record)
        {
            // バージョン変更の経緯により、バージョン01には薬品服用注意レコードは存在しない
            return false;
        }

        /// <summary>記録を解析し、記録を表すクラスを生成する。</summary>
        /// <param name="record">解析する文字列。</param>
        /// <returns>記録群を解析したデータ。</returns>
        public override JahisRecord.MedicinePrecautions291 Parse(string record)
        {
            // バージョン変更の経緯により、バージョン01には薬品服用注意レコードは存在しない
            return JahisRecord.MedicinePrecautions291.Empty;
        }
    }
}
