/*
 * Generates RSA key pairs as Base64 DER text and encrypts or decrypts UTF-8 strings with them
 * using PKCS#1 v1.5 padding, with OAEP off. genRSAKeyPairStr builds the byte layouts by hand
 * through DerEncode and DerInteger. RSAEncrypt reads the public layout back by fixed offsets from
 * its end, and RSADecrypt walks the private layout tag by tag with GetIntegerSize. Both string
 * entry points pass the rebuilt RSAParameters to private helpers, which turn a
 * CryptographicException into a console message and a null result.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace RestApiClient.security
{
    public class KeyPairStr
    {
        public string publicKeyBase64;
        /// <summary>
        /// JsonIgnore keeps the private key out of Newtonsoft JSON output, so a serialized pair
        /// holds only the public half.
        /// </summary>
        [JsonIgnoreAttribute]
        public string privateKeyBase64;
    }

    public class RSAUtil
    {

        /////////////////////////////////////    key pair ////////////////////////////////////

        public static KeyPairStr genRSAKeyPairStr()
        {
            KeyPairStr keystr = new KeyPairStr();
            var cp = new RSACryptoServiceProvider();
            var pub = cp.ExportParameters(false);
            var prv = cp.ExportParameters(true);
            byte[] algId = { 0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 };
            // Public key layout: a SEQUENCE holding the prebuilt algId bytes and a BIT STRING. The
            // BIT STRING starts with 0x00 and then holds a SEQUENCE of the modulus and exponent
            // INTEGERs.
            keystr.publicKeyBase64 = Convert.ToBase64String(DerEncode(0x30, algId, DerEncode(0x03, new byte[] { 0x00 }, DerEncode(0x30, DerInteger(pub.Modulus), DerInteger(pub.Exponent)))));
            // Private key layout: a SEQUENCE holding a zero INTEGER followed by the eight key
            // components, in the order RSADecrypt reads them back.
            keystr.privateKeyBase64 = Convert.ToBase64String(DerEncode(0x30, DerInteger(new byte[] { 0x00 }), DerInteger(prv.Modulus), DerInteger(prv.Exponent), DerInteger(prv.D), DerInteger(prv.P), DerInteger(prv.Q), DerInteger(prv.DP), DerInteger(prv.DQ), DerInteger(prv.InverseQ)));
            return keystr;
        }

        private static byte[] DerEncode(byte tag, params byte[][] parts)
        {
            var content = new MemoryStream();
            foreach (var p in parts) content.Write(p, 0, p.Length);
            int len = (int)content.Length;
            var ms = new MemoryStream();
            ms.WriteByte(tag);
            // Length uses DER short or long form: below 0x80 it is one byte, up to 0xFF it is 0x81
            // plus one byte, and otherwise it is 0x82 plus two bytes. For example, a length of 300
            // (0x012C) is written 0x82 0x01 0x2C after the tag.
            if (len >= 0x100) { ms.WriteByte(0x82); ms.WriteByte((byte)(len >> 8)); }
            else if (len >= 0x80) ms.WriteByte(0x81);
            ms.WriteByte((byte)len);
            content.WriteTo(ms);
            return ms.ToArray();
        }

        private static byte[] DerInteger(byte[] value)
        {
            // Strips leading zero bytes but keeps at least one, then prepends 0x00 when the top
            // bit is set so the value reads as positive. For example, {0x00,0x85} becomes tag
            // 0x02, length 2, then 0x00 0x85, while {0x00} stays a one-byte zero.
            int start = 0;
            while (start < value.Length - 1 && value[start] == 0) start++;
            bool pad = value[start] >= 0x80;
            byte[] content = new byte[value.Length - start + (pad ? 1 : 0)];
            Array.Copy(value, start, content, pad ? 1 : 0, value.Length - start);
            return DerEncode(0x02, content);
        }

        /////////////////////////////////////    Encrype ////////////////////////////////////

        public static string RSAEncrypt(string plainText, string publicKeyBase64)
        {
            byte[] publicKeyByte = Convert.FromBase64String(publicKeyBase64);

            // Assumes a 1024-bit key. The last 3 bytes are taken as the exponent, and the 128
            // modulus bytes are taken as ending 2 bytes before it, which skips the exponent's tag
            // and length. Any 0x00 pad that DerInteger added sits before this window and is left
            // out.
            int dwKeySize = 1024;
            byte[] exponent = new byte[3];
            byte[] modulus = new byte[dwKeySize / 8];

            Array.Copy(publicKeyByte, publicKeyByte.Length - exponent.Length, exponent, 0, exponent.Length);
            Array.Copy(publicKeyByte, publicKeyByte.Length - exponent.Length - 2 - modulus.Length, modulus, 0, modulus.Length);
            var cp = new RSACryptoServiceProvider();
            // Exported only to get a parameter struct to overwrite; the import then replaces the
            // provider's own generated key.
            var rsaParameters = cp.ExportParameters(false);
            rsaParameters.Modulus = modulus;
            rsaParameters.Exponent = exponent;
            cp.ImportParameters(rsaParameters);

            // If the helper returns null, ToBase64String throws ArgumentNullException instead of
            // returning a string.
            return Convert.ToBase64String(RSAEncrypt(Encoding.UTF8.GetBytes(plainText), cp.ExportParameters(false), false));
        }

        /////////////////////////////////////    Decripte ////////////////////////////////////

        public static string RSADecrypt(string encrypted, string privateKeyBase64)
        {
            byte[] PrivateKeyByte = Convert.FromBase64String(privateKeyBase64);

            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

            RSAParameters RSAKeyInfo = new RSAParameters();
            using (var binr = new BinaryReader(new MemoryStream(PrivateKeyByte)))
            {
                ushort twobytes = 0;

                // BinaryReader reads little-endian, so the bytes 0x30 0x81 arrive as 0x8130 and
                // 0x30 0x82 arrive as 0x8230. The one or two length bytes that follow are skipped.
                twobytes = binr.ReadUInt16();
                if (twobytes == 0x8130)
                    binr.ReadByte();
                else if (twobytes == 0x8230)
                    binr.ReadInt16();
                else throw new Exception("Unexpected value read binr.ReadUInt16()");

                // Expects the version INTEGER header 0x02 0x01 (read as 0x0102) followed by a zero
                // byte, which matches what genRSAKeyPairStr writes.
                twobytes = binr.ReadUInt16();
                if (twobytes != 0x0102)
                    throw new Exception("Unexpected version");

                if (binr.ReadByte() != 0x00)
                    throw new Exception("Unexpected value read binr.ReadByte()");

                RSAKeyInfo.Modulus = binr.ReadBytes(GetIntegerSize(binr));
                RSAKeyInfo.Exponent = binr.ReadBytes(GetIntegerSize(binr));
                RSAKeyInfo.D = binr.ReadBytes(GetIntegerSize(binr));
                RSAKeyInfo.P = binr.ReadBytes(GetIntegerSize(binr));
                RSAKeyInfo.Q = binr.ReadBytes(GetIntegerSize(binr));
                RSAKeyInfo.DP = binr.ReadBytes(GetIntegerSize(binr));
                RSAKeyInfo.DQ = binr.ReadBytes(GetIntegerSize(binr));
                RSAKeyInfo.InverseQ = binr.ReadBytes(GetIntegerSize(binr));
            }

            rsa.ImportParameters(RSAKeyInfo);

            // A null from the helper makes GetString throw ArgumentNullException.
            byte[] encryptedByte = RSADecrypt(Convert.FromBase64String(encrypted), rsa.ExportParameters(true), false);
            return Encoding.UTF8.GetString(encryptedByte);
        }

        private static int GetIntegerSize(BinaryReader binr)
        {
            byte bt = 0;
            byte lowbyte = 0x00;
            byte highbyte = 0x00;
            int count = 0;
            bt = binr.ReadByte();
            // Any byte other than the INTEGER tag 0x02 yields a size of 0, and that byte stays
            // consumed.
            if (bt != 0x02)
                return 0;
            bt = binr.ReadByte();

            if (bt == 0x81)
                count = binr.ReadByte();
            else
                if (bt == 0x82)
            {
                highbyte = binr.ReadByte();
                lowbyte = binr.ReadByte();
                // The two length bytes arrive big-endian and are swapped into a little-endian
                // array, so 0x01 0x02 gives 258 on a little-endian machine.
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                count = bt;
            }

            // Skips leading zero bytes, lowering count for each one, then steps back one byte so
            // the first non-zero byte is read as data. For example, 0x02 0x81 0x81 0x00 0xC3
            // yields 128 and leaves the stream on 0xC3.
            while (binr.ReadByte() == 0x00)
            {
                count -= 1;
            }
            binr.BaseStream.Seek(-1, SeekOrigin.Current);
            return count;
        }

        /////////////////////////////////////    기본 로직 ////////////////////////////////////
        private static byte[] RSAEncrypt(byte[] DataToEncrypt, RSAParameters RSAKeyInfo, bool DoOAEPPadding)
        {
            try
            {
                byte[] encryptedData;
                using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider())
                {
                    RSA.ImportParameters(RSAKeyInfo);
                    encryptedData = RSA.Encrypt(DataToEncrypt, DoOAEPPadding);
                }
                return encryptedData;
            }
            catch (CryptographicException e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }

        private static byte[] RSADecrypt(byte[] DataToDecrypt, RSAParameters RSAKeyInfo, bool DoOAEPPadding)
        {
            try
            {
                byte[] decryptedData;
                using (RSACryptoServiceProvider RSA = new RSACryptoServiceProvider())
                {
                    RSA.ImportParameters(RSAKeyInfo);
                    decryptedData = RSA.Decrypt(DataToDecrypt, DoOAEPPadding);
                }
                return decryptedData;
            }
            catch (CryptographicException e)
            {
                Console.WriteLine(e.ToString());
                return null;
            }
        }

    }
}
