/*
 * Immutable snapshot of a download's progress: the percentage and byte counts are set once in the
 * constructor and can only be read afterwards.
 */
namespace CyraTor.Infrastructure
{
    /// <summary>
    /// How far a download has come.
    /// </summary>
    public class DownloadProgressInformation
    {
        public DownloadProgressInformation(int progressPercentage, long bytesReceived, long totalBytesToReceive)
        {
            ProgressPercentage = progressPercentage;
            BytesReceived = bytesReceived;
            TotalBytesToReceive = totalBytesToReceive;
        }

        public int ProgressPercentage { get; private set; }

        public long BytesReceived { get; private set; }

        public long TotalBytesToReceive { get; private set; }
    }
}
