/*
 * Public account reference that carries only its identifier, as a Guid.
 */
using System;

namespace Sage.BankFeeds.Client
{
    public class Account
    {
        public Guid accountUuid { get; set; }
    }
}
