/*
 * Public site account reference that carries only its identifier, as a Guid.
 */
using System;

namespace Sage.BankFeeds.Client
{
    public class SiteAccount
    {
        public Guid siteAccountUuid { get; set; }
    }
}
