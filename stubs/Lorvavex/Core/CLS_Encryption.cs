// Stand-in for the maker's (LORVAVEX) framework encryption helper, written from its callers.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LORVAVEX.PROCNASA.BusinessLayer
{
    public static class CLS_Encryption
    {
        private const string Clave = "BlackListsNET.CLS_Encryption";
        private static readonly byte[] Sal = Encoding.UTF8.GetBytes("LORVAVEX.PROCNASA");

        public static string Encrypt(string text)
        {
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(Clave, Sal, 1000))
            using (Aes aes = Aes.Create())
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
                        cs.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }
    }
}
