/*
 * Encrypts and decrypts strings with the platform's default symmetric algorithm, using a fixed key
 * and IV held as constants, so DecryptString can recover what EncryptString produced.
 * EncryptString turns UTF-8 text into Base64 ciphertext and DecryptString reverses both steps.
 * Both return an empty string on any exception.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace QuadeVik
{
  //---------------------------------------------------------------------

  //---------------------------------------------------------------------

  public class IxsaVan 
  {
    //---------------------------------------------------------------------

    private const string                  RGBIV  = "IV_PLACEHOLDER16";
    /// <summary>
    /// Key and IV bytes come from the ASCII encoding of these constants; their lengths must be
    /// sizes the default algorithm accepts, or both methods fail and return an empty string.
    /// </summary>
    private const string                  KEY    = "KEY_PLACEHOLDER_0123456789ABCDEF";

    //---------------------------------------------------------------------

    public static string EncryptString(string text_)
    {
      try
      {
        // A null argument makes GetBytes throw, which the catch turns into an empty result.
        byte[]                byteText        = Encoding.UTF8.GetBytes(text_); 

        SymmetricAlgorithm    encryptor       = SymmetricAlgorithm.Create(); 
        MemoryStream          ms              = new MemoryStream(); 
        CryptoStream          encryptedStream = new CryptoStream(ms, encryptor.CreateEncryptor(Encoding.ASCII.GetBytes(KEY), Encoding.ASCII.GetBytes(RGBIV)), CryptoStreamMode.Write);
        encryptedStream.Write(byteText, 0, byteText.Length);
        // Closing flushes the final padded block into ms, and ToArray must come after this or the
        // output is truncated.
        encryptedStream.Close();

        //~~~

        return Convert.ToBase64String(ms.ToArray()); 
      }
      catch
      {
        return ""; 
      }
    }

    public static string DecryptString(string text_)
    {
      try
      {
        // Invalid Base64, null input, or ciphertext that does not decrypt cleanly all end in the
        // catch and give an empty string.
        byte[]                rawText         = Convert.FromBase64String(text_);

        //~~~

        MemoryStream          memstrm         = new MemoryStream();
        SymmetricAlgorithm    decryptor       = SymmetricAlgorithm.Create();
        CryptoStream          deCryptedStream = new CryptoStream(memstrm, decryptor.CreateDecryptor(Encoding.ASCII.GetBytes(KEY), Encoding.ASCII.GetBytes(RGBIV)), CryptoStreamMode.Write);
        deCryptedStream.Write(rawText, 0, rawText.Length);
        // Close processes the last block and removes its padding before memstrm is read.
        deCryptedStream.Close();

        //~~~

         return Encoding.UTF8.GetString(memstrm.ToArray()); 
      }
      catch
      {
        return ""; 
      }
    }
  }

  //---------------------------------------------------------------------
}
