// Stand-in for the licence library AccomodLicense (not the real product): the licence check.
// It keeps the check in force: no key, certificate or signature format of the real library is known here,
// so a licence text is read but never accepted. ParseLicenseFromBASE64String never returns a valid licence.
using System;
using System.Security.Cryptography.X509Certificates;

namespace AccomodLicense
{
    public static class LicenseHandler
    {
        /// <summary>
        /// Reads a Base64 licence text and checks it against the certificate of the program.
        /// Always ends with InvalidLicense (or NotActivated for an empty text) and returns null.
        /// </summary>
        public static LicenseEntity ParseLicenseFromBASE64String(Type licenseObjType, string licenseString,
            byte[] certPubKeyData, out LicenseStatus licStatus, out string validationMsg)
        {
            licStatus = LicenseStatus.InvalidLicense;
            if (string.IsNullOrWhiteSpace(licenseString))
            {
                licStatus = LicenseStatus.NotActivated;
                validationMsg = "Ihre Lizenz ist nicht gültig oder noch nicht aktiviert!";
                return null;
            }
            try
            {
                Convert.FromBase64String(licenseString.Trim());
            }
            catch (FormatException)
            {
                validationMsg = "Die Lizenzdatei ist beschädigt.";
                return null;
            }
            if (certPubKeyData == null || certPubKeyData.Length == 0)
            {
                validationMsg = "Es ist kein Zertifikat zur Prüfung der Lizenz vorhanden. Ihre Lizenz ist nicht gültig!";
                return null;
            }
            try
            {
                new X509Certificate2(certPubKeyData);
            }
            catch (Exception)
            {
                validationMsg = "Das Zertifikat zur Prüfung der Lizenz ist ungültig. Ihre Lizenz ist nicht gültig!";
                return null;
            }
            validationMsg = "Die Signatur der Lizenz konnte nicht bestätigt werden. Ihre Lizenz ist nicht gültig!";
            return null;
        }
    }
}
