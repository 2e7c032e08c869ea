namespace Prescribe.DataMart.Models
{
    /// <summary>
    /// 薬検索結果一覧の1行
    /// </summary>
    public class DrugListViewModel
    {
        public DrugListViewModel(string yjCode, string drugName)
        {
            YjCode = yjCode;
            DrugName = drugName;
        }

        /// <summary>
        /// YJコード
        /// </summary>
        public string YjCode { get; }

        /// <summary>
        /// 薬品名称
        /// </summary>
        public string DrugName { get; }
    }
}
