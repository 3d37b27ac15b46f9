using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace QuadeVik
{
    /// <summary>
    /// Converts strings to and from Base64 ciphertext for values stored in the config file, such as
    /// proxy credentials. Both methods return an empty string on any failure.
    /// </summary>
    public class IxsaVan
    {
        // key to use
        private const string RGBIV = "IV_PLACEHOLDER__";
        /// <summary>
        /// Encrypt and decrypt must use the same key and IV. Changing either makes previously saved
        /// values decrypt to an empty string. Their ASCII byte lengths must be sizes the algorithm
        /// accepts, or every call fails.
        /// </summary>
        private const string KEY = "KEY_PLACEHOLDER_KEY_PLACEHOLDER_";

        /// <summary>
        /// Encrypts the text passed in and turns it into a string.
        /// </summary>
        /// <param name="text_">The text to encrypt</param>
        /// <returns>The encrypted text</returns>
        public static string EncryptString(string text_)
        {
            try
            {
                byte[] textArray = Encoding.UTF8.GetBytes(text_);

                // Create() returns the platform's default symmetric algorithm. DecryptString
                // relies on getting the same one.
                SymmetricAlgorithm algorithm = SymmetricAlgorithm.Create();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, algorithm.CreateEncryptor(Encoding.ASCII.GetBytes(KEY), Encoding.ASCII.GetBytes(RGBIV)), CryptoStreamMode.Write);
                cStream.Write(textArray, 0, textArray.Length);
                // Close flushes the final padded block. Reading mStream before it would lose the
                // last block.
                cStream.Close();

                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                // A null text_ also ends here, since GetBytes throws on null.
                return "";
            }

        }

        /// <summary>
        /// Decrypts the text passed in and turns it into a string.
        /// </summary>
        /// <param name="text_">The text to decrypt</param>
        /// <returns>The decrypted text</returns>
        public static string DecryptString(string text_)
        {
            try
            {
                // Convert back to array
                byte[] encryptedArray = Convert.FromBase64String(text_);
                
                // Set up stream
                MemoryStream mStream = new MemoryStream();
                SymmetricAlgorithm algorithm = SymmetricAlgorithm.Create();
                byte[] rgbIV = Encoding.ASCII.GetBytes(RGBIV);
                byte[] key = Encoding.ASCII.GetBytes(KEY);
                // The decryptor writes plaintext into mStream. Only after Close is the output
                // complete.
                CryptoStream cStream = new CryptoStream(mStream, algorithm.CreateDecryptor(Encoding.ASCII.GetBytes(KEY), Encoding.ASCII.GetBytes(RGBIV)), CryptoStreamMode.Write);

                // Decrypts here
                cStream.Write(encryptedArray, 0, encryptedArray.Length);
               
                // Stream close clean up the memory streams to prepare for manipulation
                cStream.Close();

                // Format it back to a string
                return Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch 
            {
                // Malformed Base64 and padding errors end here.
                return "";
            }
        }
    }
}
