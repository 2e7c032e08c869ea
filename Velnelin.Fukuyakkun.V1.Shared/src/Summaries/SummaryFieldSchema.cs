/*
 * Describes one column of a summary table: its Guid Id, title, value kind, sort position, and
 * whether it is visible or sortable. Both constructors set the same six values; the shorter one
 * only generates the Id. After construction only Id and IsSortable can change, while Title,
 * FieldKind, SortOrder and IsVisible stay fixed.
 */
using System;

namespace Velnelin.Fukuyakkun.V1.Shared.Summaries
{
    public class SummaryFieldSchema
    {
        /// <summary>
        /// Each call gets a fresh Guid, so two schemas built this way have different Ids even with
        /// equal titles. Use the other overload when a fixed Id is needed.
        /// </summary>
        public SummaryFieldSchema(string title, SummaryFieldKind fieldKind, int sortOrder, bool isVisible = true,
            bool isSortable = false)
            : this(Guid.NewGuid(), title, fieldKind, sortOrder, isVisible, isSortable)
        {
        }

        public SummaryFieldSchema(Guid id, string title, SummaryFieldKind fieldKind, int sortOrder, bool isVisible = true,
            bool isSortable = false)
        {
            Id = id;
            Title = title;
            FieldKind = fieldKind;
            SortOrder = sortOrder;
            IsVisible = isVisible;
            IsSortable = isSortable;
        }

        public Guid Id { get; set; }
        public string Title { get; }

        public SummaryFieldKind FieldKind { get; }

        public int SortOrder { get; }
        public bool IsVisible { get; }
        public bool IsSortable { get; set; }
    }

    /// <summary>
    /// Numbering starts at 1, so default(SummaryFieldKind) is 0 and matches no member.
    /// </summary>
    public enum SummaryFieldKind
    {
        /// <summary>
        ///     連番
        /// </summary>
        RowNo = 1,
        /// <summary>
        ///     施設名
        /// </summary>
        FacilityName = 2,
        /// <summary>
        ///     年月
        /// </summary>
        YearMonth = 3,
        /// <summary>
        ///     日付
        /// </summary>
        DateOnly = 4,
        /// <summary>
        ///     日付時間
        /// </summary>
        DateTime = 5,
        /// <summary>
        ///     そのまま埋めるだけ項目
        /// </summary>
        Attribute = 6,
        /// <summary>
        ///     int型値
        /// </summary>
        IntValue = 7,
        /// <summary>
        ///     Double型最大3桁の割合
        /// </summary>
        PercentValue = 8
    }
}
