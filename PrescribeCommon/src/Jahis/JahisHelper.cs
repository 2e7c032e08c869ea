/*
 * Helpers for JAHIS name data. JoinToFullName joins a family name and a given name with a
 * full-width space. CompareFullName compares names after removing half- and full-width spaces and
 * widening characters. MaxDosageQuantity finds the largest DispensingQuantity reported through
 * DoAction.
 */
using Microsoft.VisualBasic;
using PrescribeCommon.Jahis.Models;
using System;

namespace PrescribeCommon.Jahis
{
    /// <summary>
    ///     JAHISヘルパークラス
    /// </summary>
    public class JahisHelper
    {
        /// <summary>
        /// Example: lastName "A " and firstName null give "A" + full-width space + "", and the
        /// outer Trim removes the full-width space too, leaving "A".
        /// </summary>
        public static string JoinToFullName(string lastName, string firstName)
        {
            // 前後の空白を除去した姓と名を全角スペースで繋げて、
            // 最初と最後の空白は、取り除くということである。
            return ((lastName ?? string.Empty).Trim() + "　" + (firstName ?? string.Empty).Trim()).Trim();
        }

        /// <summary>
        /// 完全氏名が一致するか判定する
        /// </summary>
        /// <param name="fullName1"></param>
        /// <param name="fullName2"></param>
        /// <returns></returns>
        public static bool CompareFullName(string fullName1, string fullName2)
        {
            string ReFormat(string str)
            {
                return (str ?? string.Empty).Replace(" ", "").Replace("　", "").ToWideString();
            }

            var formatName1 = ReFormat(fullName1);
            var formatName2 = ReFormat(fullName2);

            // どちらか入っていないときは、一致とみなす
            if (string.IsNullOrEmpty(formatName1) || string.IsNullOrEmpty(formatName2))
            {
                return true;
            }

            return ReFormat(fullName1) == ReFormat(fullName2);
        }

        public static void ThrowExceptionWithInvalidDosingTimeKind() => throw new InvalidOperationException("服用時点種別が検出できません.");

        /// <summary>
        /// Rpの最大調剤数量を算出する
        /// </summary>
        /// <param name="ji"></param>
        /// <returns></returns>
        public static int MaxDosageQuantity(JahisInfo ji)
        {
            try
            {
                var maxQuantity = 0;
                // Keeps the largest DispensingQuantity among the items DoAction passes to the
                // callback; because it starts at 0, no items or only non-positive quantities give
                // 0.
                ji.DoAction(rp =>
                {
                    maxQuantity = Math.Max(maxQuantity, rp.DispensingQuantity);
                });
                return maxQuantity;
            }
            catch
            {
                // Any exception raised during the walk is swallowed and reported as 0.
                return 0;
            }
        }
    }
}
