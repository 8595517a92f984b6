using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Cipher of the cached table files (JsonLoader): DES in CBC mode, key and IV from the first 8
/// bytes of the key text, the result as Base64. Decrypt reads back what Encrypt wrote.
/// </summary>
public class Des
{
    byte[] key = new byte[8];

    public Des(string keyText)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(keyText);
        Array.Copy(bytes, key, Math.Min(bytes.Length, key.Length));
    }

    public string Encrypt(string text)
    {
        using (DES des = DES.Create())
        using (ICryptoTransform enc = des.CreateEncryptor(key, key))
        {
            byte[] plain = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(enc.TransformFinalBlock(plain, 0, plain.Length));
        }
    }

    public string Decrypt(string text)
    {
        using (DES des = DES.Create())
        using (ICryptoTransform dec = des.CreateDecryptor(key, key))
        {
            byte[] cipher = Convert.FromBase64String(text.Trim());
            return Encoding.UTF8.GetString(dec.TransformFinalBlock(cipher, 0, cipher.Length));
        }
    }
}
