///
/// ユーザー情報記憶クラス
///
using System;
using System.Text;

using System.Security.Cryptography;

namespace GetAmazonOrder
{
    /// <summary>
    /// Encrypts and decrypts strings with Rijndael, deriving both key and IV from a caller password
    /// combined with a fixed constant.
    /// </summary>
    class CUserSecurity
    {
        #region private 定数
        /// <summary>
        /// Appended to every caller password before key derivation.
        /// </summary>
        const string passwordString = "PLACEHOLDER_PASSWORD";

        #endregion

        #region 暗号化
        /// <summary>
        /// 暗号化
        /// </summary>
        /// <param name="pSource">オリジナルの文字</param>
        /// <param name="pPassword">パスワード</param>
        /// <returns></returns>
        public static string Encrypt(string pSource, string pPassword)
        {
            string password = pPassword + passwordString;

            // Default Rijndael sizes are a 256-bit key and a 128-bit block, giving 32 key bytes
            // and 16 IV bytes below.
            RijndaelManaged rijndael = new RijndaelManaged();

            byte[] key, iv;
            // The IV comes from the password too, so Decrypt can rebuild it without storing it;
            // equal input and password always give equal output.
            GenerateKey(password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);

            rijndael.Key = key;
            rijndael.IV = iv;

            byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(pSource);
            ICryptoTransform encryptor = rijndael.CreateEncryptor();

            byte[] encBytes = encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            encryptor.Dispose();

            // Base64 turns the cipher bytes into text that can be stored in the settings file.
            return System.Convert.ToBase64String(encBytes);
        }
        #endregion
        #region 復号化
        /// <summary>
        /// 復号化
        /// </summary>
        /// <param name="pSource">暗号化された文字</param>
        /// <param name="pPassword">パスワード</param>
        /// <returns></returns>
        public static string Decrypt(string pSource, string pPassword)
        {
            string password = pPassword + passwordString;

            RijndaelManaged rijndael = new RijndaelManaged();

            byte[] key, iv;
            // Must match the derivation in Encrypt exactly; a different password usually fails
            // with a padding error.
            GenerateKey(password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);

            rijndael.Key = key;
            rijndael.IV = iv;

            // Throws FormatException when the input is not valid Base64.
            byte[] strBytes = System.Convert.FromBase64String(pSource);
            ICryptoTransform decryptor = rijndael.CreateDecryptor();

            byte[] decBytes = decryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            decryptor.Dispose();

            return System.Text.Encoding.UTF8.GetString(decBytes);
        }
        #endregion

        #region パスワードからキーとIVを作る
        /// <summary>
        /// PBKDF2 with a fixed salt and 1000 iterations; key and IV are consecutive output bytes,
        /// so the call order matters.
        /// </summary>
        private static void GenerateKey(string pPassword, int pKeySize, out byte[] pKey, int pBlockSize, out byte[] pIv)
        {
            byte[] salt = System.Text.Encoding.UTF8.GetBytes("PLACEHOLDER_SALT");

            var rfc2898DeriveBytes = new Rfc2898DeriveBytes(pPassword, salt);
            rfc2898DeriveBytes.IterationCount = 1000;

            // Key first: 256 / 8 gives 32 bytes, then 128 / 8 gives 16 bytes for the IV.
            pKey = rfc2898DeriveBytes.GetBytes(pKeySize/8);
            pIv = rfc2898DeriveBytes.GetBytes(pBlockSize/8);
        }
        #endregion
    }
}
