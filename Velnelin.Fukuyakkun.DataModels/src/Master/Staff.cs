/*
 * Turns loosely typed row objects into Staff records by reading each row's members through dynamic
 * binding. Convert handles one row by wrapping it in a one-element array and passing it through
 * ConvertToList, so both paths share the same field mapping. A null LastName or FirstName is
 * replaced by SecurityTool.Encrypt of an empty string rather than left null.
 */
using Velnelin.Common.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Velnelin.Fukuyakkun.DataModels.Master
{
    /// <summary>
    /// 職員テーブルクラス
    /// </summary>
    [Serializable()]
    public class Staff
    {
        /// <summary>
        /// 行Noプロパティ
        /// </summary>
        public long RowNo { get; set; }

        /// <summary>
        /// 職員IDプロパティ
        /// </summary>
        public string StaffID { get; set; }

        /// <summary>
        /// NFCユーザーIDプロパティ
        /// </summary>
        public string NFCUid { get; set; }

        /// <summary>
        /// 暗号苗字プロパティ
        /// </summary>
        public string CryptLastName { get; set; }

        /// <summary>
        /// 暗号名称プロパティ
        /// </summary>
        public string CryptFirstName { get; set; }

        /// <summary>
        /// 暗号パスワードプロパティ
        /// </summary>
        public string CryptPassword { get; set; }

        /// <summary>
        /// 職員区分プロパティ
        /// </summary>
        public long StaffKind { get; set; }

        /// <summary>
        /// 実施権限プロパティ
        /// </summary>
        public bool CanConfirm { get; set; }

        /// <summary>
        /// 承認権限プロパティ
        /// </summary>
        public bool CanApproval { get; set; }

        /// <summary>
        /// 照合オープン権限プロパティ
        /// </summary>
        public bool CanOpenParam { get; set; }

        /// <summary>
        /// 削除フラグプロパティ
        /// </summary>
        public bool DeleteFlag { get; set; }

        /// <summary>
        /// 所属施設プロパティ
        /// </summary>
        public ShortFacility Facility { get; set; } = new ShortFacility();

        /// <summary>
        /// 変換ロジッククラス
        /// </summary>
        public static class Converter
        {
            /// <summary>
            /// 単体変換
            /// </summary>
            /// <param name="m">変換対象</param>
            /// <returns>変換後の職員</returns>
            public static Staff Convert(dynamic m)
            {
                // A null input returns null without mapping. Otherwise Single forces the deferred
                // Select to run, so any binding or cast failure for the row is thrown here, and
                // the one mapped Staff is returned.
                return (m == null) ? null : ConvertToList(new[] { m }).Single();
            }

            /// <summary>
            /// リスト変換
            /// </summary>
            /// <param name="list">変換対象リスト</param>
            /// <returns>変換リスト</returns>
            public static IEnumerable<Staff> ConvertToList(IEnumerable<object> list)
            {
                // Select is deferred: rows are read and new Staff objects are built each time the
                // result is enumerated, and errors appear only then. Members are resolved at
                // runtime, so a row missing any read member throws. The explicit long and bool
                // casts also throw when the value is null. A null UserID yields a null StaffID.
                return list.Select((dynamic x) => new Staff()
                {
                    RowNo = x.RowNo,
                    Facility = new ShortFacility(x.AreaCode, x.AreaName, x.FacilityCode, x.FacilityName),
                    StaffID = x.UserID?.ToString(),
                    CryptLastName = x.LastName?.ToString() ?? SecurityTool.Encrypt(string.Empty),
                    CryptFirstName = x.FirstName?.ToString() ?? SecurityTool.Encrypt(string.Empty),
                    StaffKind = (long)x.StaffKind,
                    CanConfirm = (bool)x.ToConfirm,
                    CanApproval = (bool)x.ToApproval,
                    CanOpenParam = (bool)x.OpenParam,
                    DeleteFlag = (bool)x.DeleteFlag,
                });
            }
        }
    }
}
