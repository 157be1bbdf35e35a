using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;


namespace SOLRIFEN.Shared.Security
{
    [Guid("307B715C-B0EF-4C97-96BB-A3AEA4AB8D11")]
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SuperCryptor
    {
        #region Encryption
        public static byte[] Encrypt(byte[] byteArray, byte[] key, byte[] iv)
        {
            MemoryStream memoryStream = new MemoryStream();
            Rijndael rijndael = Rijndael.Create();
            rijndael.Key = key;
            rijndael.IV = iv;
            CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndael.CreateEncryptor(), CryptoStreamMode.Write);
            cryptoStream.Write(byteArray, 0, byteArray.Length);
            cryptoStream.Close();
            return memoryStream.ToArray();
        }
        public static string Encrypt(string value, string password)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(value);
            PasswordDeriveBytes passwordDerivedBytes = new PasswordDeriveBytes(password, new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 });
            byte[] passwordBased = Encrypt(bytes, passwordDerivedBytes.GetBytes(32), passwordDerivedBytes.GetBytes(16));
            return Convert.ToBase64String(passwordBased);
        }
        public static byte[] Encrypt(byte[] clearData, string password)
        {
            PasswordDeriveBytes passwordDerivedBytes = new PasswordDeriveBytes(password, new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 });
            return Encrypt(clearData, passwordDerivedBytes.GetBytes(32), passwordDerivedBytes.GetBytes(16));
        }
        public static void Encrypt(string inputFile, string outputFile, string password)
        {
            using (FileStream fileStreamInput = new FileStream(inputFile, FileMode.Open, FileAccess.Read))
            using (FileStream fileStreamOutput = new FileStream(outputFile, FileMode.Create, FileAccess.Write))
            {
            PasswordDeriveBytes passwordDerivedBytes = new PasswordDeriveBytes(password, new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 });

            Rijndael rijndael = Rijndael.Create();
            rijndael.Key = passwordDerivedBytes.GetBytes(32);
            rijndael.IV = passwordDerivedBytes.GetBytes(16);
            CryptoStream cryptoStream = new CryptoStream(fileStreamOutput, rijndael.CreateEncryptor(), CryptoStreamMode.Write);

            int Buffer = 4096;
            byte[] byteBuffer = new byte[Buffer];
            int bytesRead;
            do
            {
                bytesRead = fileStreamInput.Read(byteBuffer, 0, Buffer);
                cryptoStream.Write(byteBuffer, 0, bytesRead);
            }
            while (bytesRead != 0);
            cryptoStream.Close();
            fileStreamInput.Close();
            }
        }
        #endregion
        #region Decryption
        public static byte[] Decrypt(byte[] cipher_data, byte[] key, byte[] iv)
        {
            MemoryStream memoryStream = new MemoryStream();
            Rijndael rijndael = Rijndael.Create();
            rijndael.Key = key;
            rijndael.IV = iv;
            CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndael.CreateDecryptor(), CryptoStreamMode.Write);
            cryptoStream.Write(cipher_data, 0, cipher_data.Length);
            cryptoStream.Close();
            return memoryStream.ToArray();
        }
        public static string Decrypt(string cipher_text, string password)
        {
            byte[] cipherBytes = Convert.FromBase64String(cipher_text);
            PasswordDeriveBytes passwordDerivedBytes = new PasswordDeriveBytes(password, new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 });
            byte[] passwordBased = Decrypt(cipherBytes, passwordDerivedBytes.GetBytes(32), passwordDerivedBytes.GetBytes(16));
            return Encoding.Unicode.GetString(passwordBased);
        }
        public static byte[] Decrypt(byte[] cipherData, string password)
        {
            PasswordDeriveBytes passwordDerivedBytes = new PasswordDeriveBytes(password, new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 });
            return Decrypt(cipherData, passwordDerivedBytes.GetBytes(32), passwordDerivedBytes.GetBytes(16));
        }
        public static void Decrypt(string inputFile, string outputFile, string password)
        {
            using (FileStream fileStreamInput = new FileStream(inputFile, FileMode.Open, FileAccess.Read))
            using (FileStream fileStreamOutput = new FileStream(outputFile, FileMode.Create, FileAccess.Write))
            {

            PasswordDeriveBytes passwordDerivedBytes = new PasswordDeriveBytes(password, new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 });
            Rijndael rijndael = Rijndael.Create();
            rijndael.Key = passwordDerivedBytes.GetBytes(32);
            rijndael.IV = passwordDerivedBytes.GetBytes(16);
            CryptoStream cryptoStream = new CryptoStream(fileStreamOutput, rijndael.CreateDecryptor(), CryptoStreamMode.Write);

            int Buffer = 4096;
            byte[] byteBuffer = new byte[Buffer];
            int bytesRead;
            do
            {
                bytesRead = fileStreamInput.Read(byteBuffer, 0, Buffer);
                cryptoStream.Write(byteBuffer, 0, bytesRead);
            } while (bytesRead != 0);

            cryptoStream.Close();
            fileStreamInput.Close();
            }
        }
        #endregion
    }
}
