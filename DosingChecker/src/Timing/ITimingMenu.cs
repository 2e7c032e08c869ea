/*
 * Lets a timing menu report or reset whether its data has been changed.
 */
namespace DosingChecker.Timing
{
    public interface ITimingMenu
    {
        /// <summary>
        /// 変更データの状態を取得、設定
        /// </summary>
        bool IsChanged { get; set; }

    }
}
