/*
 * Decides whether the program may run by reading pass.txt beside the executing assembly. It
 * verifies the second line as a Base64 RSA SHA-256 PKCS#1 signature over the UTF-8 bytes of the
 * first line. Only then does it read the first line, either as an empty no-expiry mark or as a
 * yyyy/MM/dd last day kept in EndT.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace LetsMoveV6
{
    /// <summary>
    /// 期限・ライセンスチェック
    /// </summary>
    public class CheckPass
    {
        // pass.txt の署名を確かめる公開鍵
        private const string PublicKey = "<RSAKeyValue><Modulus>perVEavsd4kRqRCILCDtjvEp2d/avvfK6tkaZhxJhxgoDaU5eZj/F6sPDVn7wYshobzkUaVP1Kac7d+hje8gysHIP4NU7563rr0YB+eXVo+7yu+v1sORkmcR9ylG2Idv9h35uAMitf3Im0Lpg9TriiNHAU1P6t0Vq2yoI1q9ErD52VzJYoCGTV/LejBH+YDfJ+pabXVoV0Sspj1HggMPkH4PzNG/lsdf8AZnLIy2JW1XOO/LF+90PZph/nRdb802LgL6ERMhEn9nS1MW3M1oyAaochV1q3XR8Sc68r36jUa642WmBe6WlwqMfT8MboFTqXDTOoTY3NVUT/h2h09obw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        // ライセンスの最終日
        public DateTime EndT;

        /// <summary>
        /// EXEと同じフォルダの pass.txt（1行目：最終日 yyyy/MM/dd か空、2行目：1行目の署名）を調べる
        /// </summary>
        /// <returns>1:期限なし 2:期限内 0:それ以外</returns>
        public int IsOk()
        {
            try
            {
                string path = Assembly.GetExecutingAssembly().Location;
                // Cuts at the last backslash, so a location without one makes Substring throw and
                // the catch returns 0.
                path = path.Substring(0, path.LastIndexOf("\\"));
                string[] lines = File.ReadAllLines(path + "\\pass.txt");

                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(PublicKey);
                    // The signature is checked before the date is read, so a blank or changed
                    // first line without a matching signature never yields 1 or 2. A missing
                    // second line or bad Base64 throws into the catch.
                    if (!rsa.VerifyData(Encoding.UTF8.GetBytes(lines[0]), Convert.FromBase64String(lines[1]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                    {
                        return 0;
                    }
                }

                if (lines[0] == "")
                {
                    return 1;
                }
                EndT = DateTime.ParseExact(lines[0], "yyyy/MM/dd", CultureInfo.InvariantCulture);
                // Both dates are at midnight, so the last day itself still counts: with EndT
                // 2030/01/02 the result is 2 through that day. An expired EndT stays set even
                // though 0 is returned.
                return EndT >= DateTime.Today ? 2 : 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
