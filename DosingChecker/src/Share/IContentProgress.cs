/*
 * Lets a content control show and hide its progress indicator.
 */
namespace DosingChecker.Share
{
    public interface IContentProgress
    {
        void VisibleProgress();

        void HiddenProgress();
    }
}
