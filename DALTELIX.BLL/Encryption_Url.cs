/*
 * Encrypts a string with DES into uppercase hex and turns that hex back into the string, so the
 * value can be carried as plain hex characters, for example in a URL. Encode and Decode must build
 * the same key and IV from DesKey.Key and use the same GB2312 text encoding, or Decode returns
 * wrong text or throws.
 */
using System;
using System.Linq;
using System.Text;
using DALTELIX.Models;
using System.Security.Cryptography;
using System.IO;


namespace DALTELIX.BLL
{
   public class Encryption_Url
    {
        public static string Encode(string str)
        {
            DESCryptoServiceProvider_Key DesKey = new DESCryptoServiceProvider_Key(); 
            DESCryptoServiceProvider objDESCrypto = new DESCryptoServiceProvider();
            // The same ASCII bytes serve as both key and IV, here and in Decode.
            objDESCrypto.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(DesKey.Key);
            objDESCrypto.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(DesKey.Key);

            byte[] Inputbytearray = System.Text.Encoding.GetEncoding("GB2312").GetBytes(str);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, objDESCrypto.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(Inputbytearray, 0, Inputbytearray.Length);
            // Writes the padded last block: with the default PKCS7 padding a 5-byte input gives 8
            // cipher bytes, which become 16 hex characters.
            cs.FlushFinalBlock();
            System.Text.StringBuilder ret = new System.Text.StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                ret.AppendFormat("{0:X2}", b);
            }
            ms.Close();
            return ret.ToString();
        }

        public static string Decode(string str)
        {
            DESCryptoServiceProvider_Key DesKey = new DESCryptoServiceProvider_Key();
            DESCryptoServiceProvider  DES = new DESCryptoServiceProvider ();
            DES.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(DesKey.Key);
            DES.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(DesKey.Key);
          
            byte[] inputBytes = new byte[str.Length / 2];
            for (int x = 0; x < str.Length / 2; x++)
            {
                // Each byte comes from two hex characters. An odd trailing character is dropped,
                // and a non-hex pair makes Convert.ToInt32 throw.
                int i = (Convert.ToInt32(str.Substring(x * 2, 2), 16));
                inputBytes[x] = (byte)i;
            }

            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, DES.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputBytes, 0, inputBytes.Length);
            // Throws if the bytes are not valid DES output for this key, for example after the hex
            // was altered.
            cs.FlushFinalBlock();
            ms.Close();
            return Encoding.GetEncoding("GB2312").GetString(ms.ToArray());
        }
    }
}
