// Stand-in for NPH.NetworkProxy of the vendor library NPH (not served): the saved connection settings of the data
// feed (user, password, which feeds to link, six proxy fields, an encrypted and a decrypted secret), read back from
// the file 025 writes, and the helpers that encrypt a secret with the public key of a certificate file and decrypt it
// with the private key of a password-protected one (RSA, OAEP, base64 text).
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace NPH
{
    [Serializable]
    public class NetworkProxy
    {
        public string pcp1;
        public string pcp2;
        public string pcp3;
        public string pcp4;
        public string pcp5;
        public string pcp6;
        public string strUserName;
        public string strUserPassword;
        /// <summary>Link the stock feed.</summary>
        public bool parmInt0;
        /// <summary>Link the futures feed.</summary>
        public bool parmInt1;
        public string UserName;
        public string Password;
        public bool IsEnabled;
        public string SecretData;
        public string PlainData;
        /// <summary>The secret handed with the IB login notice's channels (025 Window1.IbLoginNotice).</summary>
        public string np6;
        /// <summary>Saved login of the settings page: the user name and password (empty when not saved).</summary>
        public string AppReg1_XiTongYongHuMingCheng;
        public string AppReg2_XiTongYongHuMiMa;
        /// <summary>The settings page's boxes: save the name, save the password.</summary>
        public bool AppReg3_QiDongShiShiFouZiDongLianJieGuPiao;
        public bool AppReg4_QiDongShiShiFouZiDongLianJieQiHuo;
        /// <summary>The settings page's boxes: link the stock feed, link the futures feed at start.</summary>
        public bool AppReg5_QiDongShiShiFouZiDongLianJieGuPiao;
        public bool AppReg6_QiDongShiShiFouZiDongLianJieQiHuo;

        /// <summary>Reads an object that was serialized (binary) into the file.</summary>
        public object Deserialize(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
                return new BinaryFormatter().Deserialize(stream);
        }

        /// <summary>Encrypts plain with the public key of the certificate file into cipher (base64).</summary>
        public static void EncryptSecretParaForShiShiFromEx(object owner, string publicKeyFile, ref string plain, ref string cipher)
        {
            using (RSA rsa = new X509Certificate2(publicKeyFile).GetRSAPublicKey())
                cipher = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(plain ?? string.Empty), RSAEncryptionPadding.OaepSHA1));
        }

        /// <summary>Decrypts cipher (base64) with the private key of the certificate file opened with its password.</summary>
        public static string EncryptSecretParaForShiShiClassEcjF(string privateKeyFile, string certPassword, string cipher, string plain)
        {
            using (RSA rsa = new X509Certificate2(privateKeyFile, certPassword).GetRSAPrivateKey())
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(cipher), RSAEncryptionPadding.OaepSHA1));
        }
    }
}
