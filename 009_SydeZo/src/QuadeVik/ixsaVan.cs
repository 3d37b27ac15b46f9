using System.IO;
using System.Security.Cryptography;
using System.Text;
using System;

namespace QuadeVik
{
    // Encryption and Decryption Utility Class
    public class IxsaVan
    {

        // rijndael Initialization Vector
        private const string RGBIV = "PLACEHOLDER_IV16";

        // rijndael Key
        private const string KEY = "PLACEHOLDER_KEY_32_BYTES_XXXXXXX";

        /*
        * Method: Encrypt
        * Class: IxsaVan
        * Encrypts entered string into a retrievable rijndael encoded string
        */
        public static string EncryptString(string text_)
        {
            // encrypt string with rijndael crypto securities
            try
            {
                // encode the specified text into an array of UTF-8 bytes

                byte[] text = Encoding.UTF8.GetBytes(text_);

                // create rijndael container class instance to initialize rijandel
                SymmetricAlgorithm RijndaelInstance = SymmetricAlgorithm.Create();

                // create memory stream to initialize byte store
                MemoryStream MemoryStreamInstance = new MemoryStream();

                // write encrypted byte into memory 
                using (CryptoStream cryptStreamInstance = new CryptoStream(MemoryStreamInstance, RijndaelInstance.CreateEncryptor(Encoding.ASCII.GetBytes(KEY), Encoding.ASCII.GetBytes(RGBIV)), CryptoStreamMode.Write))
                {
                    // The key must be a valid length for the default algorithm and the IV must
                    // match its block size, or CreateEncryptor throws and the empty result is
                    // returned.
                    cryptStreamInstance.Write(text, 0, text.Length);
                    // Closing writes the final padded block; reading the memory stream before this
                    // would give truncated ciphertext.
                    cryptStreamInstance.Close();
                }

                // return encoded string

                return Convert.ToBase64String(MemoryStreamInstance.ToArray());
            }
            catch
            {

            }
                // Reached on any failure, including null input. Empty input still encrypts to one
                // padding block, so an empty result here always means failure.
                return ("");
        }

        /*
        * Method: Decrypt
        * Class: IxsaVan
        * Decrypts encoded string
        */
        public static string DecryptString(string text_)
        {

            // Decrypt string with rijndael crypto securities
            try
            {
                // decode the specified base64 text into an array of bytes
                byte[] text = Convert.FromBase64String(text_);

                // initialize stream
                MemoryStream encryptorMemoryStreamInstance = new MemoryStream();

                // create rijndael container class instance to initialize rijandel
                SymmetricAlgorithm rijndaelInstance = SymmetricAlgorithm.Create();

                // write decrypted byte into memory 
                using (CryptoStream cryptStreamInstance = new CryptoStream(encryptorMemoryStreamInstance, rijndaelInstance.CreateDecryptor(Encoding.ASCII.GetBytes(KEY), Encoding.ASCII.GetBytes(RGBIV)), CryptoStreamMode.Write))
                {
                    cryptStreamInstance.Write(text, 0, text.Length);
                    // Closing removes and checks the padding, so a wrong key or altered data
                    // throws here.
                    cryptStreamInstance.Close();
                }

                // return decoded string

                return Encoding.UTF8.GetString(encryptorMemoryStreamInstance.ToArray());
            }
            catch
            {

            }
                // Also reached for null or malformed Base64 input. Unlike encryption, an empty
                // result may also be a decrypted empty string.
                return ("");

        }



    }
}
