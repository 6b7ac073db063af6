using System;

namespace IxneMex
{
    /// <summary>
    /// ClassJwt under the name zhu uses for the e-fatura token expiry.
    /// </summary>
    public class ClassToken : ClassJwt
    {
        public DateTime GetTokenExpirationTime(string jwt) { return GetTokenDetails(jwt).ExpiryDate; }
    }
}
