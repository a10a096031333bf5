// Implements all crypting functions.

namespace LorbeRio
{
  using System;
  using System.Text;
  using System.Security.Cryptography;
  using System.IO;

  public class CCrypto
  {
    /// <summary>
    /// Encodes the text as UTF-16, encrypts it with a key and IV both derived from Password, and
    /// returns the ciphertext as Base64. The salt is the password's length written as decimal
    /// digits, so "secret" gives the salt "6". The first 32 derived bytes become the key and the
    /// next 16 the IV; DecryptText must take them in the same order to get the same pair.
    /// </summary>
    public string EncryptText(string stringtoEncrypt, string Password)
    {
      RijndaelManaged RijndaelCipher = new RijndaelManaged();

      byte[] PlainText = System.Text.Encoding.Unicode.GetBytes(stringtoEncrypt);
      byte[] Salt = Encoding.UTF8.GetBytes(Password.Length.ToString());

      PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Password, Salt);

      ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
      MemoryStream memoryStream = new MemoryStream();
      CryptoStream cryptoStream = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);
      cryptoStream.Write(PlainText, 0, PlainText.Length);
      cryptoStream.FlushFinalBlock();

      byte[] CipherBytes = memoryStream.ToArray();

      memoryStream.Close();
      cryptoStream.Close();

      string EncryptedData = Convert.ToBase64String(CipherBytes);

      return EncryptedData;
    }

    public string DecryptText(string InputText, string Password)
    {
      RijndaelManaged RijndaelCipher = new RijndaelManaged();

      // Throws FormatException if InputText is not valid Base64; a null Password throws at
      // Password.Length here, just as in EncryptText.
      byte[] EncryptedData = Convert.FromBase64String(InputText);
      byte[] Salt = Encoding.UTF8.GetBytes(Password.Length.ToString());

      PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(Password, Salt);
      ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
      MemoryStream memoryStream = new MemoryStream(EncryptedData);
      CryptoStream cryptoStream = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read);
      // The plaintext is never longer than the padded ciphertext, so a buffer the ciphertext's
      // length is large enough; only DecryptedCount bytes are decoded.
      byte[] PlainText = new byte[EncryptedData.Length];
      int DecryptedCount = cryptoStream.Read(PlainText, 0, PlainText.Length);

      memoryStream.Close();
      cryptoStream.Close();

      string DecryptedData = Encoding.Unicode.GetString(PlainText, 0, DecryptedCount);

      return DecryptedData;
    }
  }
}
