/*
 * Checks a user name and a registration key against each other and stores a pair in the registry.
 * Validate first refuses a blank name, the demo marker and any key that fails the resource
 * pattern. It then rebuilds the expected key from a SHA-256 hash of the name and compares the two
 * exactly.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace VisoneNote
{
    /// <summary>
    /// A registration key belongs to one user name: it is a one-way derivation of that name, written in
    /// the form of Resource1.strREX.
    /// </summary>
    class Registration
    {
        public bool Validate(string userName, string userKey)
        {
            if (userName.Trim().Length == 0 || userKey == StringEncoder.Decode(Resource1.strDM)
                || !Regex.IsMatch(userKey, StringEncoder.Decode(Resource1.strREX)))
            {
                return false;
            }
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                // The name is trimmed and upper-cased before hashing, so " ann " and "ANN" give
                // the same key.
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(userName.Trim().ToUpperInvariant() + "|VisoneNote 2007"));
            }
            string digits = BitConverter.ToString(hash).Replace("-", "");
            // BitConverter writes upper-case hex pairs joined by hyphens, and the Replace removes
            // the hyphens. The first 20 of the 64 hex digits then form four groups of five: digits
            // beginning 0123456789ABCDEF0123 give 01234-56789-ABCDE-F0123. The comparison is
            // case-sensitive, so a lower-case key fails.
            return userKey == digits.Substring(0, 5) + "-" + digits.Substring(5, 5) + "-" + digits.Substring(10, 5) + "-" + digits.Substring(15, 5);
        }

        public void Register(string userName, string userKey)
        {
            Registry.SetValue(StringEncoder.Decode(RegistrationResource.keyName), StringEncoder.Decode(RegistrationResource.keyUserName), userName);
            Registry.SetValue(StringEncoder.Decode(RegistrationResource.keyName), StringEncoder.Decode(RegistrationResource.keyValue), userKey);
        }
    }
}
