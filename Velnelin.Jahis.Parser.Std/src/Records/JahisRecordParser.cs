/*
 * Bundles one parser per record kind, all picked for a single JAHIS version, so later parsing can
 * use any record parser without checking the version again. Each property is filled once, in the
 * private constructor, through that record type's Create factory, and is read-only afterwards.
 * Instances come only from Create. The version, patient, special-report and OTC factories throw
 * ArgumentException for a version outside TC01 to TC07, so construction stops at the first such
 * call. IsJahisQr is a separate check that does not depend on the chosen version.
 */
using System.Text.RegularExpressions;
using Velnelin.Jahis.Parser.Std.Enums;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// JAHISレコードの解析処理とJAHISバージョン判定処理を提供します。
    /// </summary>
    internal class JahisRecordParser
    {
        /// <summary>
        /// Each property holds the version-specific subclass chosen by its factory; for example,
        /// JahisTc03 gives a PatientInfo001Parser03 here.
        /// </summary>
        internal VersionRecordParser VersionRecordParser { get; }
        internal PatientInfo001Parser PatientInfo001Parser { get; }
        internal PatientSpecialReport002Parser PatientSpecialReport002Parser { get; }
        internal OtcMedicine003Parser OtcMedicine003Parser { get; }
        internal Memo004Parser Memo004Parser { get; }
        internal DispenseDate005Parser DispenseDate005Parser { get; }
        internal DispenseFacility011Parser DispenseFacility011Parser { get; }
        internal DispenseStaff015Parser DispenseStaff015Parser { get; }
        internal PrescribeFacility051Parser PrescribeFacility051Parser { get; }
        internal PrescribeDoctor055Parser PrescribeDoctor055Parser { get; }
        internal Medicine201Parser Medicine201Parser { get; }
        internal MedicineSupplementary281Parser MedicineSupplementary281Parser { get; }
        internal MedicinePrecautions291Parser MedicinePrecautions291Parser { get; }
        internal Dosage301Parser Dosage301Parser { get; }
        internal DosageSupplementary311Parser DosageSupplementary311Parser { get; }
        internal PrescriptionPrecautions391Parser PrescriptionPrecautions391Parser { get; }
        internal Precautions401Parser Precautions401Parser { get; }
        internal AdvertisementInformation411Parser AdvertisementInformation411Parser { get; }
        internal LeftOverMedicine421Parser LeftOverMedicine421Parser { get; }
        internal Remarks501Parser Remarks501Parser { get; }
        internal EntryInfo601Parser EntryInfo601Parser { get; }
        internal FamilyPharmacist701Parser FamilyPharmacist701Parser { get; }
        internal SplitControl911Parser SplitControl911Parser { get; }

        /// <summary>
        /// Construction is eager: every record parser is built here, even if the QR holds no record
        /// of that kind.
        /// </summary>
        private JahisRecordParser(JahisVersion jahisVersion)
        {
            this.VersionRecordParser = VersionRecordParser.Create(jahisVersion);
            this.PatientInfo001Parser = PatientInfo001Parser.Create(jahisVersion);
            this.PatientSpecialReport002Parser = PatientSpecialReport002Parser.Create(jahisVersion);
            this.OtcMedicine003Parser = OtcMedicine003Parser.Create(jahisVersion);
            this.Memo004Parser = Memo004Parser.Create(jahisVersion);
            this.DispenseDate005Parser = DispenseDate005Parser.Create(jahisVersion);
            this.DispenseFacility011Parser = DispenseFacility011Parser.Create(jahisVersion);
            this.DispenseStaff015Parser = DispenseStaff015Parser.Create(jahisVersion);
            this.PrescribeFacility051Parser = PrescribeFacility051Parser.Create(jahisVersion);
            this.PrescribeDoctor055Parser = PrescribeDoctor055Parser.Create(jahisVersion);
            this.Medicine201Parser = Medicine201Parser.Create(jahisVersion);
            this.MedicineSupplementary281Parser = MedicineSupplementary281Parser.Create(jahisVersion);
            this.MedicinePrecautions291Parser = MedicinePrecautions291Parser.Create(jahisVersion);
            this.Dosage301Parser = Dosage301Parser.Create(jahisVersion);
            this.DosageSupplementary311Parser = DosageSupplementary311Parser.Create(jahisVersion);
            this.PrescriptionPrecautions391Parser = PrescriptionPrecautions391Parser.Create(jahisVersion);
            this.Precautions401Parser = Precautions401Parser.Create(jahisVersion);
            this.AdvertisementInformation411Parser = AdvertisementInformation411Parser.Create(jahisVersion);
            this.LeftOverMedicine421Parser = LeftOverMedicine421Parser.Create(jahisVersion);
            this.Remarks501Parser = Remarks501Parser.Create(jahisVersion);
            this.EntryInfo601Parser = EntryInfo601Parser.Create(jahisVersion);
            this.FamilyPharmacist701Parser = FamilyPharmacist701Parser.Create(jahisVersion);
            this.SplitControl911Parser = SplitControl911Parser.Create(jahisVersion);
        }

        /// <summary>
        /// 指定したJAHISバージョン規格のJAHISレコードを解析する <see cref="JahisRecordParser"/> クラスのインスタンスを生成します。
        /// </summary>
        /// <param name="jahisVersion">JAHISバージョン規格</param>
        public static JahisRecordParser Create(JahisVersion jahisVersion)
        {
            // Each call builds a new set of parsers, and nothing is cached between calls.
            return new JahisRecordParser(jahisVersion);
        }

        /// <summary>
        /// 指定したJAHISレコードがJAHISバージョンを持つレコードかどうかを評価します。
        /// </summary>
        /// <param name="qr">QRコードのJAHISバージョン文字列</param>
        /// <returns>JAHISバージョンを持つレコードの場合に true を返します。</returns>
        /// <remarks>
        /// バージョンレコードは、先頭行でJAHISバージョン文字列を持ちます。 
        /// </remarks>
        public bool IsJahisQr(string qr)
        {
            // Needs JAHISTC followed by two digits at the very start of the text. Without
            // Multiline, ^ anchors only at position 0, so a header on a later line does not count.
            // Null returns false instead of throwing. For example, "JAHISTC07,1" matches, but "
            // JAHISTC07" does not.
            return qr != null && Regex.IsMatch(qr, @"^JAHISTC([0-9]{2})");
        }
    }
}
