/*
 * Carries the paging state that the listing calls pass by ref.
 */
namespace Sage.BankFeeds.Client
{
    public interface IContinuationToken
    {
        bool MoreDataAvailable { get; set; }
    }
}
