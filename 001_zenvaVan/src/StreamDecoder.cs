/*
 * Wraps an input stream in a DecodingStream set up from a key and a base64 text. The decoded text
 * bytes are appended after the key bytes to form the CipherKey material. That key is paired with
 * the shared publicExponent to build the reader and options.
 */
using System;
using System.IO;
internal static class StreamDecoder
{
        private static readonly CipherKey publicExponent = CipherKey.fks(65537UL);

        /// <summary>
        /// One lock object is shared by every stream this method returns.
        /// </summary>
        private static readonly LockObject syncLock = new LockObject();
        public static Stream DecodeStream(Stream input, byte[] key, string iv)
        {
            byte[] ivBytes;
            byte[] keyMaterial;
            CipherKey cipherKey;
            FlaggedPair pair;
            ContentReader reader;
            StreamOptions options;

            // Convert.FromBase64String throws FormatException on text that is not valid base64.
            ivBytes = Convert.FromBase64String(iv);
            keyMaterial = new byte[key.Length + ivBytes.Length];
            Buffer.BlockCopy(key, 0, keyMaterial, 0, key.Length);
            Buffer.BlockCopy(ivBytes, 0, keyMaterial, key.Length, ivBytes.Length);
            cipherKey = new CipherKey(1, keyMaterial);
            pair = new FlaggedPair(false, cipherKey, publicExponent);
            reader = new ContentReader(new CipherTransform(false, pair, false));
            options = new StreamOptions();
            options.dlb(reader.__nf965868359283166244977ff());
            DecodingStream result;
            result = new DecodingStream(new SourceStream(input, reader), options, syncLock, false);
            return result;
        }
}
