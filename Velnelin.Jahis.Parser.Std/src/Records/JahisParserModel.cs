/*
 * Holds the parsed form of a JAHIS electronic medicine notebook QR, and collects the pages of a
 * split QR set before parsing. JahisParserModel keeps single records directly and repeating
 * records in lists. Dispensing data is nested as DispenseGroup, then DoctorsPrescriptionGroup,
 * then RpGroup, then MedicineGroup. JahisQrSplitManager takes QR strings one at a time through
 * Add: the first fixes the JAHIS version, group ID and page count from its 911 split-control
 * record, and every later one must agree with them. Once every page slot is filled, Completed
 * turns true and the pages can be joined in page order, as record lines or as one raw string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Velnelin.Jahis.Parser.Std.Enums;

namespace Velnelin.Jahis.Parser.Std.Records
{
    /// <summary>
    /// JAHIS対応電子お薬手帳の解析結果格納モデル
    /// </summary>
    public class JahisParserModel
    {
        /// <summary>
        /// Pre-creates the two one-to-one records, so a freshly built model never starts with them
        /// null and callers can set their properties without creating them first.
        /// </summary>
        public JahisParserModel()
        {
            VersionRecord = new JahisRecord.VersionRecord();
            PatientInfo001 = new JahisRecord.PatientInfo001();
        }
        
        /// <summary>
        /// 一意ID(DBのID列向け) ※Idでは、EntityFramework系GeneratedValueが指定される余地があるため、回避
        /// </summary>
        public Guid Guid = System.Guid.NewGuid();
        
        #region EntityFramework向け QrRawData(QRコードの生文字列)

        /// <summary>
        /// 電子お薬手帳のQRコードからパースされる前の、QRコードの生文字列
        /// </summary>
        public string QrRawData { get; set; } = string.Empty;

        #endregion EntityFramework向け QrRawData(QRコードの生文字列)

        #region 1:1マッピング

        /// <summary>
        /// レコード記録方式(IDレコード・記録方式・バージョン)
        /// </summary>
        public JahisRecord.VersionRecord VersionRecord { get; set; }
        
        /// <summary>
        /// レコードNo.1：患者情報
        /// </summary>
        public JahisRecord.PatientInfo001 PatientInfo001 { get; set; }
        
        #endregion 1:1マッピング
        
        /// <summary>
        /// レコードNo.2：患者特記事項読み込み
        /// </summary>
        public virtual IList<JahisRecord.PatientSpecialReport002> JahisPatientSpecialReport { get; set; } = new List<JahisRecord.PatientSpecialReport002>();

        /// <summary>
        /// レコードNo.3：一般用医薬品等読み込み
        /// </summary>
        public virtual IList<JahisRecord.OtcMedicine003> JahisOtcMedicine { get; set; } = new List<JahisRecord.OtcMedicine003>();

        /// <summary>
        /// レコードNo.4：メモ
        /// </summary>
        public virtual IList<JahisRecord.Memo004> MemoList { get; set; } = new List<JahisRecord.Memo004>();
        
        /// <summary>
        /// 調剤日 から 調剤番号までを格納するクラス(LIST構造取り扱い向け)
        /// </summary>
        public class DispenseGroup
        {
            /// <summary>
            /// Pre-creates the four single records of one dispensing-date group (date, dispensing
            /// facility, pharmacist, prescribing facility); the list fields start empty through
            /// their initializers.
            /// </summary>
            public DispenseGroup()
            {
                DispenseDate005 = new JahisRecord.DispenseDate005();
                DispenseFacility011 = new JahisRecord.DispenseFacility011();
                DispenseStaff015= new JahisRecord.DispenseStaff015();
                PrescribeFacility051 = new JahisRecord.PrescribeFacility051();
            }
            
            /// <summary>
            /// レコードNo.5：調剤日
            /// </summary>
            public JahisRecord.DispenseDate005 DispenseDate005 { get; set; }
            
            /// <summary>
            /// レコードNo.11：調剤医療機関
            /// </summary>
            public JahisRecord.DispenseFacility011 DispenseFacility011 { get; set; }
            
            /// <summary>
            /// レコードNo.15：調剤薬剤師
            /// </summary>
            public JahisRecord.DispenseStaff015 DispenseStaff015 { get; set; }

            /// <summary>
            /// レコードNo.411：提供情報
            /// </summary>
            public IList<JahisRecord.AdvertisementInformation411> AdvertisementInformation411List =
                new List<JahisRecord.AdvertisementInformation411>();

            /// <summary>
            /// レコードNo.421：残薬確認
            /// </summary>
            public IList<JahisRecord.LeftOverMedicine421> LeftOverMedicine421List =
                new List<JahisRecord.LeftOverMedicine421>();

            /// <summary>
            /// レコードNo.601：入力情報
            /// </summary>
            public IList<JahisRecord.EntryInfo601> EntryInfo601List = new List<JahisRecord.EntryInfo601>();

            /// <summary>
            /// レコードNo.501：備考
            /// </summary>
            public IList<JahisRecord.Remarks501> Remarks501List = new List<JahisRecord.Remarks501>();

            /// <summary>
            /// レコードNo.401：薬剤師指導情報
            /// </summary>
            public IList<JahisRecord.Precautions401> Precautions401List =
                new List<JahisRecord.Precautions401>();

            /// <summary>
            /// レコードNo.51：処方箋発行医療機関
            /// </summary>
            public JahisRecord.PrescribeFacility051 PrescribeFacility051 { get; set; }

            /// <summary>
            /// レコードNo.55：処方医
            /// </summary>
            public IList<DoctorsPrescriptionGroup> DoctorsPrescriptionGroupList = new List<DoctorsPrescriptionGroup>();
        }

        /// <summary>
        /// 処方医 から、処方医該当のRP番号までを格納するクラス(LIST構造取り扱い向け)
        /// </summary>
        public class DoctorsPrescriptionGroup
        {
            /// <summary>
            /// Only the prescribing doctor record is pre-created; the RP groups under this doctor
            /// start as an empty list.
            /// </summary>
            public DoctorsPrescriptionGroup()
            {
                PrescribeDoctor055 = new JahisRecord.PrescribeDoctor055();
            }

            /// <summary>
            /// レコードNo.55：処方医
            /// </summary>
            public JahisRecord.PrescribeDoctor055 PrescribeDoctor055 { get; set; }
            
            /// <summary>
            /// RPグループ
            /// </summary>
            public IList<RpGroup> RpGroupList = new List<RpGroup>();
        }

        /// <summary>
        /// RP番号から一つのRP番号までを格納するクラス(LIST構造取り扱い向け)
        /// </summary>
        public class RpGroup
        {
            /// <summary>
            /// Pre-creates the usage record; RpNo stays 0 until set, and the supplementary,
            /// precaution and medicine lists start empty.
            /// </summary>
            public RpGroup()
            {
                Usage301 = new JahisRecord.Usage301();
            }
            
            /// <summary>
            /// RP番号
            /// </summary>
            public int RpNo { get; set; }

            /// <summary>
            /// レコードNo.301：用法
            /// </summary>
            public JahisRecord.Usage301 Usage301 { get; set; }
            
            /// <summary>
            /// レコードNo.311：用法付随情報
            /// </summary>
            public IList<JahisRecord.DosageSupplementary311> DosageSupplementary311List =
                new List<JahisRecord.DosageSupplementary311>();

            /// <summary>
            /// レコードNo.391：用法並びに使用上注意
            /// </summary>
            public IList<JahisRecord.PrescriptionPrecautions391> PrescriptionPrecautions391List =
                new List<JahisRecord.PrescriptionPrecautions391>();

            /// <summary>
            /// 医薬品グループ
            /// </summary>
            public IList<MedicineGroup> MedicineGroupList = new List<MedicineGroup>();
        }

        /// <summary>
        /// 医薬品 から、医薬品該当の付随情報・使用上注意 までを格納するクラス(LIST構造取り扱い向け)
        /// </summary>
        public class MedicineGroup
        {
            /// <summary>
            /// Pre-creates the medicine record; its supplementary and precaution lists start empty.
            /// </summary>
            public MedicineGroup()
            {
                Medicine201 = new JahisRecord.Medicine201();
            }
            
            /// <summary>
            /// レコードNo.201：医薬品
            /// </summary>
            public JahisRecord.Medicine201 Medicine201 { get; set; }
            
            /// <summary>
            /// レコードNo.281：医薬品付随情報
            /// </summary>
            public IList<JahisRecord.MedicineSupplementary281> MedicineSupplementary281List = new List<JahisRecord.MedicineSupplementary281>();

            /// <summary>
            /// レコードNo.291：医薬品使用上の注意
            /// </summary>
            public IList<JahisRecord.MedicinePrecautions291> MedicinePrecautions291List = new List<JahisRecord.MedicinePrecautions291>();
        }
        
        /// <summary>
        /// レコードNo.701：かかりつけ薬剤師指導料・管理料等
        /// </summary>
        public virtual IList<JahisRecord.FamilyPharmacist701> FamilyPharmacistList { get; set; } = new List<JahisRecord.FamilyPharmacist701>();

        /// <summary>
        /// 調剤日毎の情報
        /// </summary>
        public virtual IList<DispenseGroup> DispenseGroupList { get; set; } = new List<DispenseGroup>();
    }

    /// <summary>
    /// Version, SplitId and the Qrs array stay unset until the first Add, which sizes Qrs from that
    /// QR's 911 SplitCount. Page N is kept at index N-1, and a page not yet added holds null.
    /// </summary>
    public class JahisQrSplitManager
    {
        public JahisQrSplitManager()
        {
            // Starting with an empty array makes TotalCount 0, which lets the first Add run
            // InitIfNothing and makes Completed report false.
            Qrs = new string[0];
        }
        /// <summary>
        /// JAHISバージョン。初期値は null だが、新規登録により確定・upしていく。
        /// </summary>
        public JahisVersion? Version { get; private set; }

        /// <summary>
        /// 分割QR制御レコードのグループID(同一患者の電子薬手帳QRコードに同一であることが求められる)。初期値は null だが、新規登録により確定する。
        /// </summary>
        public string SplitId { get; private set; }

        /// <summary>
        /// 分割法則の総レコード数
        /// </summary>
        public int TotalCount => Qrs.Length;
        
        /// <summary>
        /// 登録されたQRの配列
        /// </summary>
        public string[] Qrs { get; private set; }

        /// <summary>
        /// 指定ページのQR値。Index対象の登録されたQRが存在しない場合は、空文字を返す
        /// </summary>
        /// <param name="pageNo">ページ番号(1以上)</param>
        /// <returns></returns>
        public string this[int pageNo]
        {
            // Converts the 1-based page number to an array index. Checks run in order: null array,
            // page above the count, then page zero or below. With 3 pages, pageNo 4 and pageNo 0
            // both throw ArgumentOutOfRangeException, while pageNo 2 reads Qrs[1].
            get
            {
                if (Qrs == null)
                {
                    throw new System.InvalidOperationException("QRコード格納配列がNULLです。");
                }
                if (Qrs.Length < pageNo)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(pageNo), "指定したページNoが、範囲を超えています");
                }
                if (pageNo <= 0)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(pageNo), "ページ番号には1以上の値を指定してください。");
                }
                
                // An unfilled slot is null and comes back as string.Empty, which is how
                // ValidateThrowEx tells an open page from a taken one.
                return Qrs[pageNo - 1] ?? string.Empty;
            }
            // Private, so only Add writes pages; it repeats the getter's range checks before
            // storing at pageNo - 1.
            private set
            {
                if (Qrs == null)
                {
                    throw new System.InvalidOperationException("QRコード格納配列がNULLです。");
                }
                if (Qrs.Length < pageNo)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(pageNo), "指定したページNoが、範囲を超えています");
                }
                if (pageNo <= 0)
                {
                    throw new System.ArgumentOutOfRangeException(nameof(pageNo), "ページ番号には1以上の値を指定してください。");
                }
                
                Qrs[pageNo - 1] = value;
            }
        }

        /// <summary>
        /// 所有する分割QRが、全て揃ったか否か
        /// </summary>
        public bool Completed
        {
            get
            {
                // A manager with no slots (no Add yet, or a 911 SplitCount of 0) is reported
                // incomplete here, because All over an empty array would return true.
                if (TotalCount == 0)
                {
                    return false;
                }
                
                // A slot counts as filled only when it is neither null nor empty. With 3 pages and
                // only pages 1 and 3 added, index 1 is still null and the result is false.
                return Qrs.All(x => !string.IsNullOrEmpty(x));
            }
        }
        
        /// <summary>
        /// QRコードの文字列を追加する
        /// </summary>
        /// <param name="qr"></param>
        /// <returns>追加された電子お薬手帳のページNo</returns>
        public int Add(string qr)
        {
            // Rejected before any parsing, so a null QR never initializes the manager.
            if (qr == null)
            {
                throw new ArgumentNullException(nameof(qr), "QRコードにNULL値は指定できません。");
            }
            
            // The version alias is the text before the first comma on the QR's first line; for a
            // first line "X,1" the alias is "X".
            var line1 = ParserHelper.SplitLine(qr)[0];
            var versionStr = line1.Split(',')[0];
            // JahisVersion.Invalid is passed to FromAliasName together with the alias, and the
            // result is passed to SplitControl911Parser.Create to choose the 911 parser for this
            // QR.
            var versionType = JahisVersionExtension.FromAliasName(JahisVersion.Invalid, versionStr);
            
            // 911:分割制御レコードを解析
            var record911 = SplitControl911Parser.Create(versionType).ParseFromQr(qr);
            
            // 未登録ならば、格納配列と、IDを 911:分割制御レコードを基に作成
            InitIfNothing(versionType, record911);
            
            // 911:分割制御レコードを基に、JAHISバージョンの一致性検証、IDの一致性検証
            ValidateThrowEx(versionType, record911, qr);

            // ページNoに代入
            this[record911.PageNo] = qr;

            // Returns the 1-based page from the 911 record. A QR without a 911 record, parsed to
            // SplitControl911.Empty, lands on page 1 of a one-page set and completes it at once.
            // Adding the identical QR to the same page again passes validation and returns the
            // same number.
            return record911.PageNo;
        }
        
        /// <summary><![CDATA[
        /// 全てのQRコードを、更にレコード単位で分割した一次元配列で解析用データを取得する(全てが登録完了している場合のみ)
        /// 完了していない場合、InvalidOperationExceptionが発生する
        /// ]]></summary>
        /// <returns>全てのQRコードを、更にレコード単位で分割した一次元配列</returns>
        public string[] JoinIfCompletedToArray()
        {
            // Requires every page, so a partial set throws instead of yielding lines with gaps.
            if(!Completed)
            {
                throw new InvalidOperationException("分割QR連結処理エラー。全てのQRコードが登録されていません。");
            }            
            
            var joinedList = new List<string>();
            // Qrs is walked in array order, which is page order, so page 1's lines come first;
            // each page's lines are appended as SplitLine returns them, with no record filtered
            // out.
            foreach (var x in Qrs)
            {
                joinedList.AddRange(ParserHelper.SplitLine(x));
            }

            return joinedList.ToArray();
        }

        /// <summary>
        /// データベース向け、保存用
        /// JAHIS対応電子お薬手帳の解析を行っていない生のQR文字列を保存する
        /// 全てのQRコードをページ順に改行で連結した文字列を取得する(全てが登録完了している場合のみ)
        /// </summary>
        /// <returns>連結した文字列</returns>
        public string JoinForRawQr()
        {
            // Same completeness rule as JoinIfCompletedToArray.
            if(!Completed)
            {
                throw new InvalidOperationException("分割QR連結処理エラー。全てのQRコードが登録されていません。");
            }
            
            // Environment.NewLine depends on the platform ("\r\n" on Windows, "\n" elsewhere), so
            // the separator in the stored string depends on where it was built.
            return string.Join(Environment.NewLine, Qrs);
        }

        /// <summary>
        /// 登録が一件もしていない場合、パラメータ情報を基に、以降に登録されるQRコードを扱うのに必要な情報を初期化する
        /// </summary>
        /// <param name="versionType"></param>
        /// <param name="record911"></param>
        private void InitIfNothing(JahisVersion versionType, JahisRecord.SplitControl911 record911)
        {            
            // Runs only while the manager is unset: no slots, no version or no SplitId. After a
            // successful first Add all three are set, so later calls keep the array and values,
            // and a differing 911 record is caught by ValidateThrowEx instead. If a 911 record
            // gave SplitCount 0, the array stays empty and the next Add initializes again.
            if (TotalCount <= 0 || !Version.HasValue || SplitId == null)
            {
                // Totalの個数を、911レコードのトータル数で初期化
                Version = versionType;
                // The size comes from the first QR's SplitCount; a later QR whose page number is
                // beyond it fails the indexer's range check inside ValidateThrowEx.
                Qrs = new string[record911.SplitCount];
                SplitId = record911.GroupId;
            }
        }

        /// <summary>
        /// パラメータで渡された情報が、既に保有しているQRの情報に差異がないかを検証し、差異がある場合は、引数チェックの例外を発生させる
        /// </summary>
        /// <param name="version"></param>
        /// <param name="si"></param>
        /// <param name="qr"></param>
        /// <exception cref="ArgumentException"></exception>
        private void ValidateThrowEx(JahisVersion version, JahisRecord.SplitControl911 si, string qr)
        {
            // On the first Add, Version was just set from the same value, so this always matches;
            // on later Adds, a QR whose alias maps to another version is rejected.
            if (Version != version)
            {
                throw new ArgumentException($"分割QR検証エラー。JAHISバージョン情報が相違しています[{Version?.ToAliasName()}:{version.ToAliasName()}]。");
            }
            // Reading through the indexer also range-checks si.PageNo, so an out-of-range page
            // throws ArgumentOutOfRangeException here, before anything is written. A filled page
            // conflicts only when the new QR differs from it.
            if (!string.IsNullOrEmpty(this[si.PageNo]) && this[si.PageNo] != qr)
            {
                throw new ArgumentException("既に同ページのQRコードが登録済です。");
            }
            // Group IDs are compared as strings, so "01" and "1" count as different groups.
            if (SplitId != si.GroupId)
            {
                throw new ArgumentException($"分割QR検証エラー。911:分割制御レコードのIDが一致しません[{SplitId}:{si.GroupId}]。");
            }
        }
    }
}
