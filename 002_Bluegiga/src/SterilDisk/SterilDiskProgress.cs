/*
 * Progress callbacks for a counted task, plus a polled abort request.
 */
namespace SterilDisk
{
    public interface SterilDiskProgress
    {
        void showProgressStart(int total);
        void showProgressStop();
        void showProgress(int value);
        bool abortRequested();
    }
}
