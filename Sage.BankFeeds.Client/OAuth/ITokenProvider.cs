namespace Sage.BankFeeds.Client.OAuth
{
    /// <summary>
    /// Hands out the bearer token that authorises calls to the bank feeds service.
    /// </summary>
    public interface ITokenProvider
    {
        string GetAuthorisationToken();
    }
}
