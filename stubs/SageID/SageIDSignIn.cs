// Stand-in for the SageID sign-in service (Sage.Authorisation). No sign-in takes place: the answer comes
// from the appSettings key SageIDAnswer: "busy" (the sign-in box is already open), "error:<description>"
// (the service's error response, such as error:create_sage_id), otherwise the access token itself.
using System;
using System.Configuration;
using Sage.Authorisation.Exceptions;

namespace Sage.Authorisation
{
    public class SageIDSignIn
    {
        public string GetAccessToken()
        {
            string answer = ConfigurationManager.AppSettings["SageIDAnswer"];
            if (answer == "busy")
            {
                throw new AuthorisationBusyException();
            }
            if (answer != null && answer.StartsWith("error:"))
            {
                throw new AuthorisationErrorResponseException(answer.Substring("error:".Length));
            }
            return answer;
        }
    }
}

namespace Sage.Authorisation.Exceptions
{
    [Serializable]
    public class AuthorisationErrorResponseException : Exception
    {
        public AuthorisationErrorResponseException(string errorDescription)
            : base(errorDescription)
        {
            ErrorDescription = errorDescription;
        }

        public string ErrorDescription { get; private set; }
    }

    [Serializable]
    public class AuthorisationBusyException : Exception
    {
    }
}
