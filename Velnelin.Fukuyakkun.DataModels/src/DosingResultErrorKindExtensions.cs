/*
 * Turns dosing result error kinds into display strings using one fixed table that maps each
 * non-success kind to a Japanese label. ToName looks up a single kind and falls back to the
 * EtcError label when the value is not a key. GetContainsErrorNames treats the value as a set of
 * bits and yields the label of every table entry it contains, in the order the dictionary
 * enumerates them. GetContainsErrorNamesToJoin joins that sequence into one string. Success is
 * checked before any table lookup, so it never needs a table entry.
 */
using Velnelin.Fukuyakkun.DataModels;
using System.Collections.Generic;
using System.Linq;

namespace Velnelin.Fukuyakkun.DataModels
{
    /// <summary>
    /// 投薬結果エラー区分
    /// </summary>
    public static class DosingResultErrorKindExtensions
    {
        /// <summary>
        /// エラー区分とエラー文字列のマッピングセット
        /// ※順序保証したいのでSortedDictionaryは使用しない
        /// </summary>
        public static readonly IReadOnlyDictionary<DosingResultErrorKind, string> KindNameMappingNotSuccess
            = new Dictionary<DosingResultErrorKind, string>()
            {
                { DosingResultErrorKind.UserNotRegist, "職員未登録" },
                { DosingResultErrorKind.ResidentNotRegist, "入居者未登録" },
                { DosingResultErrorKind.InvalidTimeKind, "用法未登録" },
                { DosingResultErrorKind.TimeOutOfRange, "時間違い" },
                { DosingResultErrorKind.UnexpiredDosingTime, "服用間隔エラー" },
                { DosingResultErrorKind.DoubleDosing, "二重投薬" },
                { DosingResultErrorKind.MistakenIdentity, "人違い" },
                { DosingResultErrorKind.DosingDate, "日付違い" },
                { DosingResultErrorKind.NothingPlan, "服薬予定なし" },
                { DosingResultErrorKind.PharmacyNotResist, "薬局未登録" },
                { DosingResultErrorKind.BagResidentNotResist, "患者ID未登録" },
                { DosingResultErrorKind.MedicineStatusAllStopped, "服用中止中" },
                { DosingResultErrorKind.SQL_Error, "DB接続エラー" },
                { DosingResultErrorKind.EtcError, "システムエラー" },
                { DosingResultErrorKind.CanNotMistakenIdentityCheck, "人違い判定未実施" },
                { DosingResultErrorKind.MachineIdNotRegist, "分包機未登録" },
                { DosingResultErrorKind.BadRequestParameter, "リクエストパラメータ不正" },
            };

        /// <summary>
        /// エラー区分 遷移用
        /// .Successの場合は空文字列を返却するように使用
        /// </summary>
        public const string SuccessToName = "";

        /// <summary>
        /// エラー区分を文字列に変換する
        /// </summary>
        /// <param name="o">エラー区分</param>
        /// <returns></returns>
        public static string ToName(this DosingResultErrorKind o)
        {
            // Success has no table entry, so it is handled here and returns SuccessToName, the
            // empty string.
            if (o == DosingResultErrorKind.Success)
            {
                return SuccessToName;
            }
            else
            {
                // TryGetValue needs an exact key match, so a value that is not itself a key, such
                // as two kinds combined or an undefined number, gets the EtcError label instead of
                // throwing.
                if (!KindNameMappingNotSuccess.TryGetValue(o, out var returnValue))
                {
                    return KindNameMappingNotSuccess[DosingResultErrorKind.EtcError];
                }
                return returnValue;
            }
        }

        /// <summary>
        /// 複数ビットが立っているかもしれない列挙型をIEnumerable化するメソッド（ラムダ等で扱いたい場合）
        /// .Successの場合はsuccessStringを返却する
        /// </summary>
        public static IEnumerable<string> GetContainsErrorNames(this DosingResultErrorKind flags, string successString = "")
        {
            if (flags == DosingResultErrorKind.Success)
            {
                // A null successString becomes empty, so for Success the sequence always holds
                // exactly one item.
                yield return successString ?? string.Empty;
                yield break;
            }

            bool has = false;

            // HasFlag is true only when all bits of the key are set in flags, so a value that
            // combines two kinds' bits yields both labels.
            foreach (var x in KindNameMappingNotSuccess.Where(x => flags.HasFlag(x.Key)))
            {
                yield return x.Value;
                has = true;
            }
            
            // どの区分にも該当しない場合
            if (!has)
            {
                // Keeps the sequence from being empty when the bits match no key.
                yield return "不明なエラー";
            }
        }

        /// <summary>
        /// GetContainsErrorNamesの結果を文字列で繋げて1つの文字列にして返す
        /// 区切り文字がnullの場合は", "で繋げる
        /// </summary>
        public static string GetContainsErrorNamesToJoin(this DosingResultErrorKind flags, string separate, string successString = "")
        {
            // With a null separator, two matched kinds such as DoubleDosing and DosingDate give
            // "二重投薬, 日付違い".
            return string.Join(separate ?? ", ", flags.GetContainsErrorNames(successString));
        }

        /// <summary>
        /// 投薬結果エラー区分が成功であるか
        /// </summary>
        /// <param name="o">投薬結果エラー区分</param>
        /// <returns></returns>
        public static bool IsSuccess(this Velnelin.Fukuyakkun.DataModels.DosingResultErrorKind o)
        {
            return o == DosingResultErrorKind.Success;
        }
    }
}
