// Stands in for the maker's Valrovio.Framework.Licensing.Registration (licence key maker/reader) and KeyType.
// A key is signed with HMAC-SHA256 using the application's REGISTRATION.KEY bytes as the secret.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Valrovio.Framework.Licensing
{
    public enum KeyType
    {
        Trial = 1,      // time-limited evaluation key
        Full = 2        // purchased key, one device per key
    }

    // One licence key: content (type, expiry, devices, unique id, extra) + signature
    internal class LicenseKey
    {
        internal KeyType Type;
        internal DateTime Expiry;
        internal int Devices;
        internal string UniqueId;
        internal string Extra;
        internal string Text;

        internal bool Expired
        {
            get { return DateTime.Today > Expiry; }
        }
    }

    public class Registration
    {
        // Key bytes: [0] type, [1-4] expiry yyyyMMdd (big-endian), [5-6] devices allowed, [7-14] unique id,
        // [15..n-17] extra text (UTF-8), [n-16..n-1] HMAC-SHA256 over all preceding bytes, first 16 bytes.
        private const int HeaderLength = 15, SignatureLength = 16, GroupLength = 5;
        private const string Base32Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

        private readonly byte[] m_bKey;

        public Registration(byte[] key)
        {
            if (key == null || key.Length == 0)
                throw new ArgumentException("Registration key material is missing.", "key");
            m_bKey = (byte[])key.Clone();
        }

        /// <summary>
        /// Creates a new signed key of the given type that is valid through the expiry date.
        /// </summary>
        public string CreateUniqueSpecialKeyType(DateTime expiry, KeyType type, string extra)
        {
            if (!Enum.IsDefined(typeof(KeyType), type))
                throw new ArgumentOutOfRangeException("type");

            byte[] bExtra = Encoding.UTF8.GetBytes(extra ?? "");
            byte[] bContent = new byte[HeaderLength + bExtra.Length];
            int iDate = expiry.Year * 10000 + expiry.Month * 100 + expiry.Day;
            int iDevices = DevicesAllowed(type);

            bContent[0] = (byte)type;
            bContent[1] = (byte)(iDate >> 24); bContent[2] = (byte)(iDate >> 16);
            bContent[3] = (byte)(iDate >> 8); bContent[4] = (byte)iDate;
            bContent[5] = (byte)(iDevices >> 8); bContent[6] = (byte)iDevices;
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                byte[] bId = new byte[8];
                rng.GetBytes(bId);
                Buffer.BlockCopy(bId, 0, bContent, 7, 8);
            }
            Buffer.BlockCopy(bExtra, 0, bContent, HeaderLength, bExtra.Length);

            byte[] bSignature = Sign(m_bKey, bContent);
            byte[] bAll = new byte[bContent.Length + SignatureLength];
            Buffer.BlockCopy(bContent, 0, bAll, 0, bContent.Length);
            Buffer.BlockCopy(bSignature, 0, bAll, bContent.Length, SignatureLength);
            return ToBase32Groups(bAll);
        }

        // Devices one key of a type allows: a trial covers a small evaluation, a full key one device each
        private static int DevicesAllowed(KeyType type)
        {
            return type == KeyType.Trial ? 3 : 1;
        }

        /// <summary>
        /// Reads a key text and checks its signature against the key material; null if malformed or not genuine.
        /// Expiry is not checked here (see LicenseKey.Expired).
        /// </summary>
        internal static LicenseKey Decode(string text, byte[] key)
        {
            if (key == null || key.Length == 0 || string.IsNullOrEmpty(text))
                return null;

            byte[] bAll = FromBase32(text);
            if (bAll == null || bAll.Length < HeaderLength + SignatureLength)
                return null;

            int iContent = bAll.Length - SignatureLength;
            byte[] bContent = new byte[iContent];
            Buffer.BlockCopy(bAll, 0, bContent, 0, iContent);
            byte[] bSignature = Sign(key, bContent);
            int iDiff = 0;
            for (int i = 0; i < SignatureLength; i++)
                iDiff |= bSignature[i] ^ bAll[iContent + i];
            if (iDiff != 0)
                return null;

            KeyType type = (KeyType)bContent[0];
            int iDate = (bContent[1] << 24) | (bContent[2] << 16) | (bContent[3] << 8) | bContent[4];
            int iDevices = (bContent[5] << 8) | bContent[6];
            DateTime dtExpiry;
            if (!Enum.IsDefined(typeof(KeyType), type) || iDevices <= 0 ||
                !DateTime.TryParseExact(iDate.ToString("00000000"), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None, out dtExpiry))
                return null;

            string strExtra;
            try { strExtra = new UTF8Encoding(false, true).GetString(bContent, HeaderLength, iContent - HeaderLength); }
            catch (ArgumentException) { return null; }

            return new LicenseKey
            {
                Type = type, Expiry = dtExpiry, Devices = iDevices,
                UniqueId = BitConverter.ToString(bContent, 7, 8).Replace("-", ""),
                Extra = strExtra, Text = ToBase32Groups(bAll)
            };
        }

        private static byte[] Sign(byte[] key, byte[] content)
        {
            using (HMACSHA256 hmac = new HMACSHA256(key))
                return hmac.ComputeHash(content);
        }

        // RFC 4648 base32 without padding, in groups of five separated by '-'
        private static string ToBase32Groups(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            int iBuffer = 0, iBits = 0, iChars = 0;
            foreach (byte b in data)
            {
                iBuffer = (iBuffer << 8) | b;
                iBits += 8;
                while (iBits >= 5)
                {
                    AppendGrouped(sb, Base32Alphabet[(iBuffer >> (iBits - 5)) & 31], ref iChars);
                    iBits -= 5;
                }
            }
            if (iBits > 0)
                AppendGrouped(sb, Base32Alphabet[(iBuffer << (5 - iBits)) & 31], ref iChars);
            return sb.ToString();
        }

        private static void AppendGrouped(StringBuilder sb, char c, ref int iChars)
        {
            if (iChars > 0 && iChars % GroupLength == 0)
                sb.Append('-');
            sb.Append(c);
            iChars++;
        }

        // Reads base32 text (case-insensitive, '-' and blanks ignored); null if it holds any other character
        private static byte[] FromBase32(string text)
        {
            System.Collections.Generic.List<byte> lst = new System.Collections.Generic.List<byte>();
            int iBuffer = 0, iBits = 0;
            foreach (char c in text.ToUpperInvariant())
            {
                if (c == '-' || char.IsWhiteSpace(c))
                    continue;
                int iValue = Base32Alphabet.IndexOf(c);
                if (iValue < 0)
                    return null;
                iBuffer = ((iBuffer << 5) | iValue) & 0xFFFF;
                iBits += 5;
                if (iBits >= 8)
                {
                    lst.Add((byte)(iBuffer >> (iBits - 8)));
                    iBits -= 8;
                }
            }
            // leftover bits must be padding zeros of the last character
            if (iBits >= 5 || (iBuffer & ((1 << iBits) - 1)) != 0)
                return null;
            return lst.ToArray();
        }
    }
}
