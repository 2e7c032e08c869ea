/*
 * Defines one nested class per JAHIS record type, each holding that record's parsed fields. Every
 * class carries its record number as RecordNo, a shared default-constructed Empty instance, and an
 * IsEmpty method. IsEmpty compares chosen properties with Empty (or, in VersionRecord, partly with
 * a fixed enum value), so callers can tell a record left at its defaults from one that was filled.
 * Strings start as string.Empty, dates as null, numbers as 0 and enums as their zero value.
 * SplitControl911 differs: its constructor starts at group "1", one page, page 1.
 */
using System;
using Velnelin.Jahis.Parser.Std.Enums;

#pragma warning disable 1591

namespace Velnelin.Jahis.Parser.Std.Records
{
    public class JahisRecord
    {
        /// <summary>
        /// RecordNo 0 marks the record-mode header, ahead of the numbered data records.
        /// </summary>
        public class VersionRecord
        {
            public const int RecordNo = 0;
            /// <summary>
            /// Empty is one mutable instance shared by every caller, and the IsEmpty methods read
            /// its current values, so setting a property on any Empty would change which records
            /// count as empty everywhere.
            /// </summary>
            public static readonly VersionRecord Empty = new VersionRecord();
            public string VersionRawString { get; set; } = string.Empty;
            public JahisVersion JahisVersion { get; set; }
            public OutputType OutputType { get; set; }
            
            /// <summary>
            /// VersionRawString and JahisVersion are compared with Empty, but OutputType is
            /// compared with OutputType.Invalid directly.
            /// </summary>
            public bool IsEmpty()
            {
                return 
                    VersionRawString == Empty.VersionRawString &&
                    JahisVersion == Empty.JahisVersion &&
                    OutputType == OutputType.Invalid;
            }
        }
        
        /// <summary>
        /// Birthday is nullable, and IsEmpty treats null as its empty value.
        /// </summary>
        public class PatientInfo001
        {
            public const int RecordNo = 1;
            public static readonly PatientInfo001 Empty = new PatientInfo001();
            public string FullName { get; set; } = string.Empty;
            public DateTimeOffset? Birthday { get; set; }
            public Gender GenderCode { get; set; }
            public string ZipCode { get; set; } = string.Empty;
            public string Address { get; set; } = string.Empty;
            public string Telephone { get; set; } = string.Empty;
            public string EmergencyContactAddress { get; set; } = string.Empty;
            public string BloodType { get; set; } = string.Empty;
            public decimal Weight { get; set; }
            public string FullPhoneticName { get; set; } = string.Empty;

            /// <summary>
            /// All ten properties are compared. Strings use ==, so assigning null to any string
            /// property here makes IsEmpty false, because null differs from string.Empty. Weight
            /// compares by decimal value, so 0.0m equals the default 0.
            /// </summary>
            public bool IsEmpty()
            {
                return
                        FullName == Empty.FullName &&
                        Birthday == Empty.Birthday &&
                        GenderCode == Empty.GenderCode &&
                        ZipCode == Empty.ZipCode &&
                        Address == Empty.Address &&
                        Telephone == Empty.Telephone &&
                        EmergencyContactAddress == Empty.EmergencyContactAddress &&
                        BloodType == Empty.BloodType &&
                        Weight == Empty.Weight &&
                        FullPhoneticName == Empty.FullPhoneticName
                    ;
            }
        }
        
        public class PatientSpecialReport002
        {
            public const int RecordNo = 2;
            public static readonly PatientSpecialReport002 Empty = new PatientSpecialReport002();
            public PatientSpecialReportType ReportTypeCode { get; set; }
            public string Report { get; set; } = string.Empty;
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// Empty requires Report to be string.Empty and both codes to be at their enums' zero
            /// values.
            /// </summary>
            public bool IsEmpty()
            {
                return
                        ReportTypeCode == Empty.ReportTypeCode &&
                        Report == Empty.Report &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }

        public class OtcMedicine003
        {
            public const int RecordNo = 3;
            public static readonly OtcMedicine003 Empty = new OtcMedicine003();
            public string Name { get; set; } = string.Empty;
            public DateTimeOffset? StartDate { get; set; }
            public DateTimeOffset? EndDate { get; set; }
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// Nullable dates are equal only when both are null, so any StartDate or EndDate that
            /// is set makes the record non-empty.
            /// </summary>
            public bool IsEmpty()
            {
                return 
                        Name == Empty.Name &&
                        StartDate == Empty.StartDate &&
                        EndDate == Empty.EndDate &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }
        
        public class Memo004
        {
            public const int RecordNo = 4;
            public static readonly Memo004 Empty = new Memo004();
            public string Memo { get; set; } = string.Empty;
            public DateTimeOffset? InputDate { get; set; }
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// A memo with only an InputDate set already counts as non-empty.
            /// </summary>
            public bool IsEmpty()
            {
                return
                        Memo == Empty.Memo &&
                        InputDate == Empty.InputDate && 
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }

        public class DispenseDate005
        {
            public const int RecordNo = 5;
            public static readonly DispenseDate005 Empty = new DispenseDate005();
            public DateTimeOffset? DispenseDate { get; set; }
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// Changing only AuthorCode away from its zero value is enough to make the record
            /// non-empty.
            /// </summary>
            public bool IsEmpty()
            {
                return 
                        DispenseDate == Empty.DispenseDate &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }
        
        /// <summary>
        /// PrefectureCode and FacilityCode are strings, so leading zeros are kept as given.
        /// </summary>
        public class DispenseFacility011
        {
            public const int RecordNo = 11;
            public static readonly DispenseFacility011 Empty = new DispenseFacility011();
            public string FacilityName { get; set; } = string.Empty;
            public string PrefectureCode { get; set; } = string.Empty;
            public MedicalPointCodeType PointCode { get; set; }
            public string FacilityCode { get; set; } = string.Empty;
            public string FacilityZipCode { get; set; } = string.Empty;
            public string FacilityAddress { get; set; } = string.Empty;
            public string FacilityTelephone { get; set; } = string.Empty;
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// All eight properties are compared.
            /// </summary>
            public bool IsEmpty()
            {
                return 
                        FacilityName == Empty.FacilityName &&
                        PrefectureCode == Empty.PrefectureCode &&
                        PointCode == Empty.PointCode &&
                        FacilityCode == Empty.FacilityCode &&
                        FacilityZipCode == Empty.FacilityZipCode &&
                        FacilityAddress == Empty.FacilityAddress &&
                        FacilityTelephone == Empty.FacilityTelephone &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }
        
        public class DispenseStaff015
        {
            public const int RecordNo = 15;
            public static readonly DispenseStaff015 Empty = new DispenseStaff015();
            public string FullName { get; set; } = string.Empty;
            public string ContactAddress { get; set; } = string.Empty;
            public RecordAuthor AuthorCode { get; set; }

            public bool IsEmpty()
            {
                return
                        FullName == Empty.FullName &&
                        ContactAddress == Empty.ContactAddress &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }

        /// <summary>
        /// Carries the facility-identifying fields of DispenseFacility011 without zip code, address
        /// and telephone.
        /// </summary>
        public class PrescribeFacility051
        {
            public const int RecordNo = 51;
            public static readonly PrescribeFacility051 Empty = new PrescribeFacility051();
            public string FacilityName { get; set; } = string.Empty;
            public string PrefectureCode { get; set; } = string.Empty;
            public MedicalPointCodeType PointCode { get; set; }
            public string FacilityCode { get; set; } = string.Empty;
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// All five properties are compared.
            /// </summary>
            public bool IsEmpty()
            {
                return 
                        FacilityName == Empty.FacilityName &&
                        PrefectureCode == Empty.PrefectureCode &&
                        PointCode == Empty.PointCode &&
                        FacilityCode == Empty.FacilityCode &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }
        
        public class PrescribeDoctor055 
        {
            public const int RecordNo = 55;
            public static readonly PrescribeDoctor055 Empty = new PrescribeDoctor055();
            public string FullName { get; set; } = string.Empty;
            public string TreatmentDepartment { get; set; } = string.Empty;
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// Empty requires both strings to be string.Empty and AuthorCode at its zero value.
            /// </summary>
            public bool IsEmpty()
            {
                return 
                        FullName == Empty.FullName &&
                        TreatmentDepartment == Empty.TreatmentDepartment &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }
        
        /// <summary>
        /// Dosage is decimal, so fractional amounts such as 0.5 are held exactly.
        /// </summary>
        public class Medicine201 
        {
            public const int RecordNo = 201;
            public static readonly Medicine201 Empty = new Medicine201();
            public int RpNo { get; set; }
            public string MedicineName { get; set; } = string.Empty;
            public decimal Dosage { get; set; }
            public string DosageUnit { get; set; } = string.Empty;
            public MedicineCodeType MedicineCodeType { get; set; }
            public string MedicineCode { get; set; } = string.Empty;
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// RpNo takes part, so a medicine is empty only while its RP number is still 0, along
            /// with the other six properties at their defaults.
            /// </summary>
            public bool IsEmpty()
            {
                return 
                        RpNo == Empty.RpNo &&
                        MedicineName == Empty.MedicineName &&
                        Dosage == Empty.Dosage &&
                        DosageUnit == Empty.DosageUnit &&
                        MedicineCodeType == Empty.MedicineCodeType &&
                        MedicineCode == Empty.MedicineCode &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }
        
        public class MedicineSupplementary281 
        {
            public const int RecordNo = 281;
            public static readonly MedicineSupplementary281 Empty = new MedicineSupplementary281();
            public int RpNo { get; set; }
            public string Supplementary { get; set; } = string.Empty;
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// RpNo takes part, so a record with only the RP number set is not empty.
            /// </summary>
            public bool IsEmpty()
            {
                return 
                        RpNo == Empty.RpNo &&
                        Supplementary == Empty.Supplementary &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }
        
        public class MedicinePrecautions291 
        {
            public const int RecordNo = 291;
            public static readonly MedicinePrecautions291 Empty = new MedicinePrecautions291();
            public int RpNo { get; set; }
            public string Precaution { get; set; } = string.Empty;
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// Same three-property check as MedicineSupplementary281, with Precaution in place of
            /// Supplementary.
            /// </summary>
            public bool IsEmpty()
            {
                return
                        RpNo == Empty.RpNo &&
                        Precaution == Empty.Precaution &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }
        
        public class Usage301 
        {
            public const int RecordNo = 301;
            public static readonly Usage301 Empty = new Usage301();
            public int RpNo { get; set; }
            public string Name { get; set; } = string.Empty;
            public int DispensingQuantity { get; set; }
            public string DispensingUnit { get; set; } = string.Empty;
            public DosageFormType DosageFormCode { get; set; }
            public UsageType UsageCodeType { get; set; }
            public string UsageCode { get; set; } = string.Empty;
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// Emptiness here depends on DispensingQuantity, DispensingUnit, UsageCodeType,
            /// UsageCode and AuthorCode only; RpNo, Name and DosageFormCode do not change the
            /// result.
            /// </summary>
            public bool IsEmpty()
            {
                return 
                        DispensingQuantity == Empty.DispensingQuantity &&
                        DispensingUnit == Empty.DispensingUnit &&
                        UsageCodeType == Empty.UsageCodeType &&
                        UsageCode == Empty.UsageCode &&
                        AuthorCode == Empty.AuthorCode                    ;
            }
        }
        
        public class DosageSupplementary311 
        {
            public const int RecordNo = 311;
            public static readonly DosageSupplementary311 Empty = new DosageSupplementary311();
            public int RpNo { get; set; }
            public string Supplementary { get; set; } = string.Empty;
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// RpNo, Supplementary and AuthorCode must all be at their defaults.
            /// </summary>
            public bool IsEmpty()
            {
                return 
                        RpNo == Empty.RpNo &&
                        Supplementary == Empty.Supplementary &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }

        public class PrescriptionPrecautions391 
        {
            public const int RecordNo = 391;
            public static readonly PrescriptionPrecautions391 Empty = new PrescriptionPrecautions391();
            public int RpNo { get; set; }
            public string Precautions { get; set; } = string.Empty;
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// RpNo, Precautions and AuthorCode must all be at their defaults.
            /// </summary>
            public bool IsEmpty()
            {
                return
                        RpNo == Empty.RpNo &&
                        Precautions == Empty.Precautions &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }
        
        public class Precautions401 
        {
            public const int RecordNo = 401;
            public static readonly Precautions401 Empty = new Precautions401();
            public string Precaution { get; set; } = string.Empty;
            public RecordAuthor AuthorCode { get; set; }
            
            /// <summary>
            /// Only AuthorCode is compared; Precaution does not affect the result.
            /// </summary>
            public bool IsEmpty()
            {
                return AuthorCode == Empty.AuthorCode;
            }
        }

        public class AdvertisementInformation411 
        {
            public const int RecordNo = 411;
            public static readonly AdvertisementInformation411 Empty = new AdvertisementInformation411();
            public ProvidedInformationType AdvertisementTypeCode { get; set; }
            public string Information { get; set; } = string.Empty;
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// The information text, the provided-information type and the author must all be at
            /// their defaults.
            /// </summary>
            public bool IsEmpty()
            {
                return
                        Information == Empty.Information &&
                        AdvertisementTypeCode == Empty.AdvertisementTypeCode &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }

        public class LeftOverMedicine421 
        {
            public const int RecordNo = 421;
            public static readonly LeftOverMedicine421 Empty = new LeftOverMedicine421();
            public string LeftOver { get; set; } = string.Empty;
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// LeftOver must be string.Empty and AuthorCode at its zero value.
            /// </summary>
            public bool IsEmpty()
            {
                return 
                        LeftOver == Empty.LeftOver &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }

        public class Remarks501 
        {
            public const int RecordNo = 501;
            public static readonly Remarks501 Empty = new Remarks501();
            public string Remark { get; set; } = string.Empty;
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// Remark must be string.Empty and AuthorCode at its zero value.
            /// </summary>
            public bool IsEmpty()
            {
                return
                        Remark == Empty.Remark &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }
        
        /// <summary>
        /// Has no AuthorCode, unlike the records around it, so IsEmpty checks only Text and
        /// InputDate.
        /// </summary>
        public class EntryInfo601 
        {
            public const int RecordNo = 601;
            public static readonly EntryInfo601 Empty = new EntryInfo601();
            public DateTimeOffset? InputDate { get; set; }
            public string Text { get; set; } = string.Empty;

            public bool IsEmpty()
            {
                return
                        Text == Empty.Text &&
                        InputDate == Empty.InputDate
                    ;
            }
        }

        public class FamilyPharmacist701 
        {
            public const int RecordNo = 701;
            public static readonly FamilyPharmacist701 Empty = new FamilyPharmacist701();
            public string FullName { get; set; } = string.Empty;
            public string Pharmacy { get; set; } = string.Empty;
            public string ContactAddress { get; set; } = string.Empty;
            public DateTimeOffset? StartDate { get; set; }
            public DateTimeOffset? EndDate { get; set; }
            public RecordAuthor AuthorCode { get; set; }

            /// <summary>
            /// All six properties are compared; either date being set makes the record non-empty.
            /// </summary>
            public bool IsEmpty()
            {
                return
                        FullName == Empty.FullName &&
                        Pharmacy == Empty.Pharmacy &&
                        ContactAddress == Empty.ContactAddress &&
                        StartDate == Empty.StartDate &&
                        EndDate == Empty.EndDate &&
                        AuthorCode == Empty.AuthorCode
                    ;
            }
        }
        
        public class SplitControl911
        {
            public const int RecordNo = 911;
            
            public static readonly SplitControl911 Empty = new SplitControl911();

            /// <summary>
            /// These defaults describe a one-page set: group "1", one QR, page 1. When the 911
            /// parser returns Empty for a QR without a 911 record, JahisQrSplitManager uses these
            /// values to treat that QR as a complete single page.
            /// </summary>
            public SplitControl911()
            {
                GroupId = "1";
                SplitCount = 1;
                PageNo = 1;
            }

            /// <summary>
            /// 自由文字列とされているが、グループIDの一致チェックを行うための文字列
            /// </summary>
            public string GroupId { get; set; }

            /// <summary>
            /// QRコードの合計数(最大 999)
            /// </summary>
            public int SplitCount { get; set; }
            
            /// <summary>
            /// このレコードを解析した場合の該当レコードの解析結果QRコードでのページ番号(ページ番号 1 ～ 999)
            /// </summary>
            public int PageNo { get; set; }
            
            /// <summary>
            /// A parsed "911,1,1,1" yields exactly these defaults and so counts as empty, while
            /// "911,01,1,1" does not, because GroupId is compared as a string.
            /// </summary>
            public bool IsEmpty()
            {
                return
                        GroupId == Empty.GroupId &&
                        SplitCount == Empty.SplitCount &&
                        PageNo == Empty.PageNo
                    ;
            }
        }
    }
}

#pragma warning restore 1591
