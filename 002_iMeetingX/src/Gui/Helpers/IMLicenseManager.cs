/*
 * Checks that a license XML text carries a valid RSA signature for the embedded public key. The
 * Signature element is cut out of the text and carriage returns are removed. The remainder is
 * hashed with SHA-256 and verified as a PKCS#1 signature against the Base64 content of that
 * element.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace iMeetingX.Gui.Helpers
{
    public static class IMLicenseManager
    {
        private static string _rsaPublicKeyString =
            "<RSAKeyValue><Modulus>1DUnyuWui2Z+nX4OyQG20AgXyURRjtjHFOa45l93WPE2kct5Uz8LgffBrxItLVaJJnYgX5TpCNbTa1Z+ZEWMxi/uDXR1Apwyzl1wIdKaOUp+3TXZ13OV1lRdTYg9KASMJCm8TOt3FDnjlrCJbO28OnGqNi4gV+/YWp+UcFlmSjOlePTwC1fDSbX3FhfOXowAQ+K0yS8VnFYLwxYt5l0Gf2Cntecc0sFTVCjgszUUoqKu2Z0D3gqjSclyrdGsUrKxRnpHPtTQbuY4Dm9phvC+BZdbsUHVhpxFF8T3t6SCMwtliSWywbUDOIAnN6qlbUCEzVBk6c75aimz4vsyzGsOlw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public static bool ValidateLicense(string xmlString)
        {
            if (string.IsNullOrWhiteSpace(xmlString))
            {
                return false;
            }

            if (!xmlString.Contains("<iMeetingXLicense>"))
            {
                return false;
            }

            // 11 is the length of <Signature>, and 23 is the combined length of both tags. With
            // <Signature> at 100 and </Signature> at 150, the signature is the 39 characters from
            // 111, and removing 62 characters from 100 removes the whole element. A missing
            // closing tag gives a length below one and fails.
            var startSignatureTokenPos = xmlString.IndexOf("<Signature>");
            var signatureLength = xmlString.IndexOf("</Signature>") - startSignatureTokenPos - 11;
            if (signatureLength <= 0)
            {
                return false;
            }

            var signature = xmlString.Substring(startSignatureTokenPos + 11, signatureLength);
            var dataString = xmlString.Remove(startSignatureTokenPos, (signatureLength + 23));
            // Dropping carriage returns makes CRLF and LF line endings produce the same hash.
            dataString = dataString.Replace("\r", "");

            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(_rsaPublicKeyString);

                byte[] hashData;
                using (var hash = SHA256.Create())
                {
                    hashData = hash.ComputeHash(new UTF8Encoding().GetBytes(dataString));
                }

                var signatureBytes = Convert.FromBase64String(signature);
                var deformatter = new RSAPKCS1SignatureDeformatter(rsa);
                deformatter.SetHashAlgorithm("SHA256");
                var result = deformatter.VerifySignature(hashData, signatureBytes);
                return result;
            }
        }
    }
}
