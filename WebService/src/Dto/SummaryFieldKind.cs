namespace WebService.Rest.Dto
{

    public enum SummaryFieldKind
    {
        /// <summary> 行番号 </summary>
        RowNo = 1,

        /// <summary> 施設名 </summary>
        FacilityName = 2,

        /// <summary> 年月 </summary>
        YearMonth = 3,

        /// <summary> 日付 </summary>
        DateOnly = 4,
        /// <summary>
        /// DateTime differs from DateOnly in carrying a time of day.
        /// </summary>
        DateTime = 5,

        /// <summary> 属性 </summary>
        Attribute = 6,

        /// <summary> 整数 </summary>
        IntValue = 7,

        /// <summary> パーセント </summary>
        PercentValue = 8
    }
}
