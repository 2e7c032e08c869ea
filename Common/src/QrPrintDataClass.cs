/*
 * Data record for one QR sheet entry, plus a helper that appends the honorific suffix to names.
 */
using System.Collections.Generic;

namespace Common
{
    // シート出力用データクラス
    public class QrPrintDataClass
    {
        /// <summary>
        /// Starts at int.MinValue rather than 0, unlike the other numeric fields.
        /// </summary>
        public int dosingKind = int.MinValue;
        public string name;
        public string residentId;
        public string qrData;
        public string roomNo;
        public System.DateTime date;
        public string machineId;
        public string dosingKindName;
        public string pharmacyCode;
        public int barColor;
        public bool isTonpuku;
        public int displayIndex;
        public long residentRow;

        public static void SetMedicationQrNameSuffix(IEnumerable<QrPrintDataClass> sources, int medicationQrSheetType)
        {
            // 印刷物は利用者様を出力、画面で「個人宅 レポート用」を選択された場合は「利用者名」のみ出力
            if (medicationQrSheetType == 2) return;

            // Edits names in place, so a second call adds the suffix twice; a null name becomes
            // just the suffix.
            foreach (var source in sources)
            {
                source.name += " 様";
            }
        }
    }
}
