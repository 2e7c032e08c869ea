/*
 * Maps each DosingResultSearchSortKind value to a fixed display label or a MessageResource
 * description. Validate replaces undefined numeric values with Obsolete. Calling Validate first
 * ensures that both text methods hit a named case and never fall into their empty default branch.
 */
using System;
using Velnelin.Fukuyakkun.V1.Shared.ResultSearch;

namespace Common {
    public static class DosingResultSearchSortKindExtensions {
        public static string GetDisplayText(this DosingResultSearchSortKind o) {
            switch (o) {
                case DosingResultSearchSortKind.ResultAt: return @"服薬実績日時順に表示";
                case DosingResultSearchSortKind.PlanAtThenResultAt: return @"服薬予定日順に表示(服薬実績日時優先)";
                case DosingResultSearchSortKind.PlanAtThenResident: return @"服薬予定日順に表示(入居者情報優先)";
                case DosingResultSearchSortKind.Obsolete: return @"従来設定[服薬予定日順に表示(服用時点表示順序優先)]";
                // An undefined value, such as an integer cast outside the enum, ends up here and
                // yields an empty string.
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Obsolete is shown with the obsolete description even though it stays a selectable value.
        /// </summary>
        public static string GetDescriptionText(this DosingResultSearchSortKind o) {
            switch (o) {
                case DosingResultSearchSortKind.ResultAt: return MessageResource.DosingResultSearchSortKindResultAtDescription;
                case DosingResultSearchSortKind.PlanAtThenResultAt: return MessageResource.DosingResultSearchSortKindPlanAtThenResultAtDescription;
                case DosingResultSearchSortKind.PlanAtThenResident: return MessageResource.DosingResultSearchSortKindPlanAtThenResidentDescription;
                case DosingResultSearchSortKind.Obsolete: return MessageResource.DosingResultSearchSortKindObsoleteDescription;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Unknown numeric values, for example from stored settings, fall back to Obsolete.
        /// </summary>
        public static DosingResultSearchSortKind Validate(this DosingResultSearchSortKind o) {
            // Enum.IsDefined accepts only exact member values, so any out-of-range cast is
            // rejected and replaced.
            if (!Enum.IsDefined(typeof(DosingResultSearchSortKind), o)) {
                return DosingResultSearchSortKind.Obsolete;
            }
            return o;
        }
    }
}
