/*
 * Criteria that pair an account Guid with a start and end date.
 */
using System;

namespace Sage.BankFeeds.Client
{
    public class RetrievalCriteria
    {
        public Guid accountUuid { get; set; }

        public DateTime startDate { get; set; }

        public DateTime endDate { get; set; }
    }
}
