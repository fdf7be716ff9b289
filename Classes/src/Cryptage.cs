/*
 * Static helpers to copy between strings and bytes, hash with MD5 and encrypt with AES. The two
 * AES methods mirror each other. The encryptor writes text through a UTF-8 StreamWriter into a
 * CryptoStream and returns the cipher bytes. The decryptor reads them back with the same key and
 * IV through a StreamReader. getBytesFromString and getStringFromBytes are also inverses: they
 * copy the raw UTF-16 char memory.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.IO;

namespace Classes
{
    public class Cryptage
    {
        //decoupe un tableau
        public static byte[] splitBytesArray(byte[] array, int size) 
        {
            // Returns the first size bytes, so size 16 on a 32-byte array gives bytes 0 to 15. A
            // size above array.Length throws IndexOutOfRangeException; a negative size throws
            // OverflowException.
            byte[] splittedArray = new byte[size];

            for (int i = 0; i < size; i++)
            {
                splittedArray[i] = array[i];
            }

            return splittedArray;
        }

        //convertit un string en bytes
        public static byte[] getBytesFromString(string str) 
        {
            
            // Two bytes per char in memory order, so "AB" gives 4 bytes on a little-endian
            // machine: 41 00 42 00.
            byte[] mybytes = new byte[str.Length * sizeof(char)];

            System.Buffer.BlockCopy(str.ToCharArray(), 0, mybytes, 0, mybytes.Length);
            return mybytes;
        }

        //convertir des bytes en string
        public static string getStringFromBytes(byte[] bytes) 
        {
            
            // Expects an even length, as getStringFromBytes output gives. With an odd length the
            // char buffer is one byte short and BlockCopy throws ArgumentException.
            char[] chars = new char[bytes.Length / sizeof(char)];

            System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }

        //encoder un string en MD5
        public static string EncodeMD5(string originalPassword) 
        {
            MD5 MD5Hasher = new MD5CryptoServiceProvider();

            // Encoding.Default is the system code page on .NET Framework, so non-ASCII text can
            // give a different hash under another code page.
            byte[] bytesAEncoder = System.Text.Encoding.Default.GetBytes(originalPassword);
            byte[] encodedBytes = MD5Hasher.ComputeHash(bytesAEncoder);

            // BitConverter yields pairs such as "0A-1B-..."; removing dashes leaves 32 uppercase
            // hex characters for the 16-byte digest.
            return BitConverter.ToString(encodedBytes).Replace("-", "");
        }

        //Chiffre une string en aes avec une clé spécifiée
        public static byte[] EncryptStringToBytes_Aes(string plainText, byte[] Key, byte[] IV)
        {
            // An empty string is rejected like null, so ciphertext from this method never decrypts
            // to "".
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException("plainText");
            if (Key == null || Key.Length <= 0)
                throw new ArgumentNullException("Key");
            if (IV == null || IV.Length <= 0)
                throw new ArgumentNullException("IV");


            byte[] encrypted;

            using (AesManaged aesAlg = new AesManaged())
            {

                // AesManaged defaults to CBC with PKCS7 padding. A key other than 16, 24 or 32
                // bytes, or an IV other than 16 bytes, throws CryptographicException here.
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            swEncrypt.Write(plainText);
                        }
                        // Read only after the writer's using block: disposing it flushes and
                        // closes the CryptoStream, which writes the final padded block. ToArray
                        // still works on the closed MemoryStream.
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }
            return encrypted;
        }

        //Dechiffre une string en Aes avec une clé spécifiée
        public static string DecryptStringFromBytes_Aes(byte[] cipherText, byte[] Key, byte[] IV)
        {
            // Any failure, including bad arguments, a wrong key or IV, or a padding error from
            // corrupt bytes, is printed and returns "". For input from the encryptor, an empty
            // result means failure.
            try
            {
                if (cipherText == null || cipherText.Length <= 0)
                    throw new ArgumentNullException("cipherText");
                if (Key == null || Key.Length <= 0)
                    throw new ArgumentNullException("Key");
                if (IV == null || IV.Length <= 0)
                    throw new ArgumentNullException("IV");

                string plaintext = null;

                using (AesManaged aesAlg = new AesManaged())
                {
                    aesAlg.Key = Key;
                    aesAlg.IV = IV;

                    ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                    using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                    {
                        using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                        {
                            // The StreamReader's default UTF-8 decoding matches the StreamWriter's
                            // default encoding in the encryptor.
                            using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                            {
                                plaintext = srDecrypt.ReadToEnd();
                            }
                        }
                    }
                }
                return plaintext;
            }
            catch(Exception e)
            {
                Console.WriteLine("Probleme pour decrypter la commande,"+e.Message);
                return "";
            }
}

    }
}
