// Stand-in for the SageID sign-in service (Sage.Authorisation). No sign-in takes place: the answer comes
// from the environment variable SAGEID_ANSWER, read at each sign-in: "busy" (the sign-in box is already
// open), "error:<description>" (the service's error response, such as error:create_sage_id), otherwise the
// access token itself; unset, no token.
using System;
using Sage.Authorisation.Exceptions;

namespace Sage.Authorisation
{
    public class SageIDSignIn
    {
        public string GetAccessToken()
        {
            string answer = Environment.GetEnvironmentVariable("SAGEID_ANSWER");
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
