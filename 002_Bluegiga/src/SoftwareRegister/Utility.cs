using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace SoftwareRegister
{
    public static class Utility
    {
        /// <summary>
        /// Public half of the key that signs registration codes. The private half is not part of
        /// this program, so no code can be made from it.
        /// </summary>
        private const string PublicKey = "<RSAKeyValue><Modulus>vnKG5ShYtC50u9gc3kByQEJMBbZuaKv1T4iowJ9JfIXA838l5y0M1RUZfnVsmLQDNk3wGQbWxGCSgFnnX6RYRFgGJh8PxGVssmG2fk8OYQHH8SC5wy1cc4cJBiwnKBORGpmeD50SUOupu/EYkkvj2GcwxnJVes6JZmZd0GUKK1ldCOqI46ulBUXWYTuQONJABYrbuj4KnZNKyYw6Efbvp16zXB2FAKMmdzksWNEIyoUOu5DqmHrYI/M2U7hGWrDAfJXp+UACGGzuD1nvK0zjNdRgXFpiYi+lxNCBXhM4oTWDsk+F8YgRLGmCXUJZ0KpfnfUbEpas5uQvNdMDFaqNbw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        /// <summary>
        /// A code is valid when it is the base64 RSA signature (SHA-256) of "software|device id"
        /// for this machine. Null, malformed or foreign codes give false.
        /// </summary>
        public static bool IsValidKey(string software, string code)
        {
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(PublicKey);
                    return rsa.VerifyData(Encoding.UTF8.GetBytes(software + "|" + GetHardwareId()), "SHA256", Convert.FromBase64String(code));
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// This machine's device id: the SHA-256 of the machine name and the physical addresses
        /// of its network adapters, as four groups of four hex digits.
        /// </summary>
        public static string GetHardwareId()
        {
            List<string> addresses = new List<string>();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    addresses.Add(adapter.GetPhysicalAddress().ToString());
            // Sorted, so the order the system lists the adapters in does not matter.
            addresses.Sort();
            string hash = Sha256(Environment.MachineName + "|" + string.Join("|", addresses));
            return hash.Substring(0, 4) + "-" + hash.Substring(4, 4) + "-" + hash.Substring(8, 4) + "-" + hash.Substring(12, 4);
        }

        /// <summary>
        /// One "@" with text before it, and a domain after it that holds a dot with text on both
        /// sides; no spaces anywhere.
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            return Regex.IsMatch(email, @"^[^@\s]+@[^@\s.]+(\.[^@\s.]+)+$");
        }

        /// <summary>
        /// The SHA-256 of the server's token, sent back with it to show the token was read.
        /// </summary>
        public static string CalculateTokenHash(string token)
        {
            return Sha256(token);
        }

        /// <summary>Upper-case hex SHA-256 of the UTF-8 text</summary>
        private static string Sha256(string s)
        {
            using (SHA256 sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(s))).Replace("-", "");
        }
    }
}
