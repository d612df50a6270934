/*
 * Error list holding diagnoses, each with a severity, two codes and a message.
 */
using System.Collections.Generic;

namespace Sage.BankFeeds.Client
{
    internal class JsonErrorList
    {
        public List<Diagnosis> Diagnoses { get; set; }
    }

    internal class Diagnosis
    {  
        public string Severity { get; set; }
        public string SdataCode { get; set; }
        /// <summary>
        /// Typed as object, so it accepts a value of any type.
        /// </summary>
        public object ApplicationCode { get; set; }
        public string Message { get; set; }
    }
}
