/*
 * Converts strings to bytes and back with ASCII encoding; ByteArrayToString decodes only the first
 * iLength bytes, from index 0.
 */
namespace MIRITIA.Communication
{
    internal class Common
    {
        static public string CR = "\r";

        static public byte[] StringToByteArray(string sData)
        {
            return System.Text.Encoding.ASCII.GetBytes(sData);
        }

        static public string ByteArrayToString(byte[] data, int iLength)
        {
            return System.Text.Encoding.ASCII.GetString(data, 0, iLength);
        }
    }
}
