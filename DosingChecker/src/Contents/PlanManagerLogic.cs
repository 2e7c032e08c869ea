/*
 * Builds the print record for one resident's dose QR label. CreateQrPrintData joins six fields
 * with commas into the QR text. It copies the take-timing data, name and date into a
 * QrPrintDataClass. The kind field selects patient code or resident code. Week QRs replace the
 * plan date with DateTime.MaxValue so the reader skips its date check.
 */
using System;
using Common;
using Velnelin.Fukuyakkun.DataModels;
using WebService.Rest.Dto.Shared;

namespace DosingChecker.Contents
{
    /// <summary>
    /// 服薬予定画面のロジック
    /// </summary>
    public static class PlanManagerLogic
    {
        /// <summary>服薬QRの項目区切り文字</summary>
        public const string MedicationQrSeparator = ",";

        /// <summary>服薬QR種別：薬局の患者コードを載せたQR</summary>
        public const string PatientCodeQrKind = "3";

        /// <summary>服薬QR種別：入居者コード(自社のコード体系)を載せたQR(旧々QR互換)</summary>
        public const string ResidentCodeQrKind = "4";

        /// <summary>服薬QRの予定日書式</summary>
        public const string MedicationQrDateFormat = "yyyyMMdd";

        /// <summary>日付チェックしない予定日(9999年)：週予定QRで使用</summary>
        public static readonly DateTime IgnorePlanDate = DateTime.MaxValue;

        /// <summary>
        /// 服薬予定1件分のQR印刷データを作成します。
        /// QRは「種別,薬局コード,分包機ID,患者コード,予定日(yyyyMMdd),服用区分コード」をカンマで結んだ文字列です。
        /// </summary>
        /// <param name="fullName">入居者氏名</param>
        /// <param name="takingPoint">服用タイミング</param>
        /// <param name="planDate">予定日</param>
        /// <param name="patientCode">患者コード(<paramref name="isResidentCode"/>がtrueなら入居者コード)</param>
        /// <param name="isResidentCode">患者コードの代わりに入居者コードを載せるかどうか</param>
        /// <param name="isTimeSet">指示ラベル一覧(時間設定)の印刷かどうか、falseは頓服の薬包</param>
        /// <param name="isWeekQr">週予定QR(予定日を問わない)かどうか</param>
        public static QrPrintDataClass CreateQrPrintData(string fullName, PlanTakeTimingRestItem takingPoint, DateTime planDate,
            string patientCode, bool isResidentCode, bool isTimeSet, bool isWeekQr)
        {
            // 週予定QRは9999年の日付を載せ、読取時の日付チェックを行わせない
            var date = isWeekQr ? IgnorePlanDate : planDate;

            // Null fields become empty strings, so the text always has six fields. For example,
            // kind "3", pharmacy "P1", a null machine, patient "123" and dosing kind "2" give
            // "3,P1,,123,<date>,2". The date is formatted with the four-digit year first.
            var qr = string.Join(MedicationQrSeparator,
                isResidentCode ? ResidentCodeQrKind : PatientCodeQrKind,
                takingPoint.PharmacyCode ?? string.Empty,
                takingPoint.HighPriorityMachineId ?? string.Empty,
                patientCode ?? string.Empty,
                date.ToString(MedicationQrDateFormat),
                takingPoint.HighPriorityDosingKind ?? string.Empty);

            // residentId keeps patientCode as passed, so it can be null while the QR holds an
            // empty field. A missing or non-numeric dosing kind becomes int.MinValue. isTonpuku
            // follows the timing's IntervalSet kind, while the name prefix follows isTimeSet, so
            // the two are set independently.
            return new QrPrintDataClass
            {
                name = fullName,
                residentId = patientCode,
                qrData = qr,
                date = date,
                machineId = takingPoint.HighPriorityMachineId,
                pharmacyCode = takingPoint.PharmacyCode,
                // 指示ラベル一覧は服用タイミング名、頓服の薬包は頓服と分かるタイトルにする
                dosingKindName = isTimeSet ? takingPoint.TakeTimingName : $"頓服 {takingPoint.TakeTimingName}",
                dosingKind = int.TryParse(takingPoint.HighPriorityDosingKind, out var dosingKind) ? dosingKind : int.MinValue,
                barColor = takingPoint.BarColor,
                isTonpuku = takingPoint.TimeSettingKind == DosingTimeSettingKind.IntervalSet,
                displayIndex = takingPoint.SortOrder,
            };
        }
    }
}
