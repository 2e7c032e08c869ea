/*
 * Describes a summary view. Callers assign its facility selector, date range and progress display,
 * call ReFlesh to rebuild it, and can then export the result to a CSV file or copy it to the
 * clipboard in a chosen encoding.
 */
using System;
using System.Text;
using System.Threading.Tasks;

using Common;
using DosingChecker.Share;


namespace DosingChecker.Summaries
{
    /// <summary>
    /// サマリクラスのインターフェース
    /// </summary>
    public interface ISummaryControl
    {
        /// <summary>
        /// 画面の更新
        /// </summary>
        Task ReFlesh();

        IFacilitySelector CurrentFacility { get; set; }

        /// <summary>
        /// サマリーの種類
        /// </summary>
        SummaryKind Kind { get; }

        /// <summary>
        /// FromDate and ToDate bound the summary period; nothing in this contract enforces that
        /// FromDate is not after ToDate.
        /// </summary>
        DateTime FromDate { get; set; }

        DateTime ToDate { get; set; }

        IContentProgress Progress { get; set; }

        /// <summary>
        /// CSV出力
        /// </summary>
        bool ExportCsv(string filePath, Encoding encoding);

        /// <summary>
        /// クリップボードコピー
        /// </summary>
        bool CopyToClipBoard(Encoding encoding);
    }
}
