// Stand-in for the licence-key check of LivetPMS. Its algorithm is not part of the code, so this
// stand-in passes no key and makes none: every check fails and no key is created.
namespace LivetPMS.Models
{
    public static class CertificationFunction
    {
        /// <summary>
        /// Checks a licence key for a machine serial and model. Always false.
        /// </summary>
        public static bool CheckLicenseKey(string serial, string model, string key)
        {
            return false;
        }

        /// <summary>
        /// Checks the three authentication keys against the salt. Always false.
        /// </summary>
        public static bool CheckCertification(string salt, string key1, string key2, string key3)
        {
            return false;
        }

        /// <summary>
        /// Would make the three keys for a MAC address; here they are left empty.
        /// </summary>
        public static void CreateAuthenticationKey(string salt, string mac, ref string key1, ref string key2, ref string key3)
        {
            key1 = string.Empty;
            key2 = string.Empty;
            key3 = string.Empty;
        }
    }
}
