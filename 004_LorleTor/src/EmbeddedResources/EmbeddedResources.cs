/*
 * Loads a byte table once from a manifest resource of the executing assembly and serves
 * length-prefixed strings out of it. The static constructor of StringTable turns a Base64 resource
 * name into text, opens that resource stream and hands it to ResourceDecompressor.ReadResource.
 * That method reads a one-byte flag header. Bit 1 selects DES decryption and bit 2 selects Deflate
 * decompression, applied in that order; with neither bit set, the remaining bytes are returned as
 * they are. ReadPackedString then indexes into the resulting array by byte offset, so callers must
 * pass offsets that start a length prefix.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace EmbeddedResources
{
    /// <summary>
    /// Table of packed strings loaded from an embedded resource
    /// </summary>
    internal class StringTable
    {
        /// <summary>
        /// Whole decoded resource, filled once by the static constructor; every ReadPackedString
        /// offset is a byte index into this array.
        /// </summary>
        internal static readonly byte[] stringData;

        /// <summary>
        /// Runs once before the type is first used; the resource name is stored Base64-encoded and
        /// decoded as UTF-8 before the lookup.
        /// </summary>
        static StringTable()
        {
            if (stringData == null)
            {
                string sName = "TFNFT2ZmaWNlQ29yZUxTRU9mZmljZUNvcmU=";
                byte[] nameBytes = Convert.FromBase64String(sName);
                sName = Encoding.UTF8.GetString(nameBytes, 0, nameBytes.Length);
                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(sName);
                stringData = ResourceDecompressor.ReadResource(stream);
            }
        }

        /// <summary>
        /// Read a length-prefixed string at the given offset
        /// </summary>
        /// <param name="iOffset">Offset in the string data</param>
        /// <returns>String read</returns>
        internal static string ReadPackedString(int iOffset)
        {
            // The prefix is big-endian, and the top bits of its first byte choose its size:
            // 0xxxxxxx is a 1-byte length (0–127), 10xxxxxx a 2-byte length using 14 bits, and
            // 11xxxxxx a 4-byte length using 30 bits. Example: bytes 0x81 0x02 give (0x01 << 8) |
            // 0x02 = 258, and the text starts two bytes later.
            int iLength = 0;
            if ((stringData[iOffset] & 0x80) == 0)
            {
                iLength = stringData[iOffset];
                iOffset++;
            }
            else if ((stringData[iOffset] & 0x40) == 0)
            {
                iLength = (stringData[iOffset] & ~0x80) << 8;
                iLength |= stringData[iOffset + 1];
                iOffset += 2;
            }
            else
            {
                iLength = (stringData[iOffset] & ~0xC0) << 24;
                iLength |= stringData[iOffset + 1] << 16;
                iLength |= stringData[iOffset + 2] << 8;
                iLength |= stringData[iOffset + 3];
                iOffset += 4;
            }
            // A zero length returns the shared empty string without decoding anything.
            if (iLength < 1)
            {
                return string.Empty;
            }
            // iLength counts bytes, not characters: Encoding.Unicode is UTF-16 little-endian, so
            // 258 bytes yield 129 chars. Interning makes repeated reads of the same offset return
            // one shared instance.
            string sResult = Encoding.Unicode.GetString(stringData, iOffset, iLength);
            return string.Intern(sResult);
        }
    }

    /// <summary>
    /// Reads embedded resources that may be encrypted and/or compressed
    /// </summary>
    internal class ResourceDecompressor
    {
        /// <summary>
        /// Scratch streams that persist across calls and are reused by every ReadResource call;
        /// syncRoot serializes access to them.
        /// </summary>
        private static MemoryStream decryptBuffer = null;
        private static MemoryStream inflateBuffer = null;
        private static readonly object syncRoot = new object();
        /// <summary>
        /// While this stays at int.MaxValue, the decrypt buffer is sized to the input stream's
        /// length.
        /// </summary>
        private static int iDecryptCapacity = int.MaxValue;
        /// <summary>
        /// While this stays at int.MinValue, the inflate buffer is first sized to twice the length
        /// of its source stream.
        /// </summary>
        private static int iInflateCapacity = int.MinValue;

        /// <summary>
        /// Parses the 16 hex digits after "PublicKeyToken=" in the assembly's full name into 8
        /// bytes in written order. Example: token 0123456789abcdef becomes a long; on a
        /// little-endian host BitConverter gives its bytes low-first, and Array.Reverse restores 01
        /// 23 45 67 89 AB CD EF. Returns null when the token is absent or "null", and when parsing
        /// throws.
        /// </summary>
        private static byte[] GetPublicKeyToken(Assembly assembly)
        {
            try
            {
                string sName = assembly.FullName;
                int iIndex = sName.IndexOf("PublicKeyToken=");
                if (iIndex < 0)
                {
                    iIndex = sName.IndexOf("publickeytoken=");
                }
                if (iIndex < 0)
                {
                    return null;
                }
                // 15 is the length of "PublicKeyToken="; a value starting with n or N is "null",
                // as unsigned assemblies report.
                iIndex += 15;
                if (sName[iIndex] == 'n' || sName[iIndex] == 'N')
                {
                    return null;
                }
                string sToken = sName.Substring(iIndex, 16);
                long lToken = long.Parse(sToken, NumberStyles.HexNumber);
                byte[] tokenBytes = BitConverter.GetBytes(lToken);
                Array.Reverse(tokenBytes);
                return tokenBytes;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Holding syncRoot for the whole call stops two callers from writing the shared static
        /// buffers at once.
        /// </summary>
        internal static byte[] ReadResource(Stream input)
        {
            lock (syncRoot)
            {
                Stream source = input;
                MemoryStream result = null;
                byte flags = (byte)input.ReadByte();
                if ((flags & 1) != 0)
                {
                    DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                    byte[] iv = new byte[8];
                    input.Read(iv, 0, 8);
                    des.IV = iv;
                    byte[] key = new byte[8];
                    input.Read(key, 0, 8);
                    // When every stored key byte is zero, the key is taken from GetPublicKeyToken
                    // instead of the stream.
                    bool bEmptyKey = true;
                    foreach (byte keyByte in key)
                    {
                        if (keyByte != 0)
                        {
                            bEmptyKey = false;
                            break;
                        }
                    }
                    if (bEmptyKey)
                    {
                        key = GetPublicKeyToken(Assembly.GetExecutingAssembly());
                    }
                    des.Key = key;
                    if (decryptBuffer == null)
                    {
                        if (iDecryptCapacity == int.MaxValue)
                        {
                            decryptBuffer = new MemoryStream((int)input.Length);
                        }
                        else
                        {
                            decryptBuffer = new MemoryStream(iDecryptCapacity);
                        }
                    }
                    decryptBuffer.Position = 0;
                    // Every block except the last goes through TransformBlock, and the remaining
                    // bytes go through TransformFinalBlock. Example: a 57-byte stream holds 1 flag
                    // byte, an 8-byte IV and an 8-byte key, so position is 17. The loop runs at
                    // 17, 25, 33 and 41, stopping when 49 + 8 is not below 57, and the final 8
                    // bytes go to TransformFinalBlock.
                    ICryptoTransform decryptor = des.CreateDecryptor();
                    int iBlockSize = decryptor.InputBlockSize;
                    byte[] outBlock = new byte[decryptor.OutputBlockSize];
                    byte[] inBlock = new byte[decryptor.InputBlockSize];
                    int iPosition = (int)input.Position;
                    while (iPosition + iBlockSize < input.Length)
                    {
                        input.Read(inBlock, 0, iBlockSize);
                        int iWritten = decryptor.TransformBlock(inBlock, 0, iBlockSize, outBlock, 0);
                        decryptBuffer.Write(outBlock, 0, iWritten);
                        iPosition += iBlockSize;
                    }
                    input.Read(inBlock, 0, (int)(input.Length - iPosition));
                    byte[] lastBlock = decryptor.TransformFinalBlock(inBlock, 0, (int)(input.Length - iPosition));
                    decryptBuffer.Write(lastBlock, 0, lastBlock.Length);
                    // Rewinding lets the inflate step read the plaintext from its start instead of
                    // from the stream's input.
                    source = decryptBuffer;
                    source.Position = 0;
                    result = decryptBuffer;
                }
                // Any exception while inflating is caught. In that case result keeps the decrypted
                // buffer, or stays null.
                if ((flags & 2) != 0)
                {
                    try
                    {
                        if (inflateBuffer == null)
                        {
                            if (iInflateCapacity == int.MinValue)
                            {
                                inflateBuffer = new MemoryStream((int)source.Length * 2);
                            }
                            else
                            {
                                inflateBuffer = new MemoryStream(iInflateCapacity);
                            }
                        }
                        inflateBuffer.Position = 0;
                        DeflateStream inflater = new DeflateStream(source, CompressionMode.Decompress);
                        // Reading continues while each Read returns a full 1000-byte chunk and
                        // ends after the first shorter read.
                        int iChunkSize = 1000;
                        byte[] chunk = new byte[iChunkSize];
                        int iRead;
                        do
                        {
                            iRead = inflater.Read(chunk, 0, iChunkSize);
                            if (iRead > 0)
                            {
                                inflateBuffer.Write(chunk, 0, iRead);
                            }
                        } while (iRead >= iChunkSize);
                        result = inflateBuffer;
                    }
                    catch (Exception)
                    {
                    }
                }
                // With no buffer produced (both flag bits clear, or a failed inflate of an
                // undecrypted stream), the input after the flag byte is returned unchanged.
                if (result != null)
                {
                    return result.ToArray();
                }
                byte[] raw = new byte[input.Length - input.Position];
                input.Read(raw, 0, raw.Length);
                return raw;
            }
        }
    }
}
