/*
 * Plain settable data holder for a user name, company name, expiry time and role list.
 */
using System;
using System.Collections.Generic;

namespace IxneMex
{
    public class TokenInfo
    {
        public string Username { get; set; }
        public string CompanyName { get; set; }
        public DateTime ExpiryDate { get; set; }
        /// <summary>
        /// Roles has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<string> Roles { get; set; }
       

    }
}
