namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// TCONST-01レコードのパーサー“処方箋注記レコード”(รูปแบบการบันทึกข้อควรระวังในใบสั่งยา).
    /// </summary>
    /// <remarks>
    /// バージョン01では記録を対象としていないので、レコードマッチ、解析の抑止を実装する。
    /// </remarks>
    internal class PrescriptionPrecautions391Parser01 : PrescriptionPrecautions391Parser
    {
        /// <summary>記録の妥当性を検査</summary>
        /// <param name="record">妥当性を調べるストリング。</param>
        /// <returns>
        /// 真。指定したストリングが妥当であった場合。
        /// 偽。指定したストリングが妥当ではなかった場合。
        /// </returns>
        public override bool IsMatch(string record)
        {
            // バージョン変更の経緯により、バージョン01には対象となるレコードは存在しない。
            return false;
        }

        /// <summary>記録を解析し、記録を表すクラスを生成する。</summary>
        /// <param name="record">解析する文字列。</param>
        /// <returns>記録群を解析したデータ。</returns>
        public override JahisRecord.PrescriptionPrecautions391 Parse(string record)
        {
            // バージョン変更の経緯により、バージョン01には対象の記録は存在しない。
            return JahisRecord.PrescriptionPrecautions391.Empty;
        }
    }
}
