/*
 * Reads text lines from a CFileStream's stream. ReadLine returns null at the end, and Close also
 * closes that stream.
 */
using System.IO;

namespace Framework
{
    public class CStreamReader
    {
        private System.IO.StreamReader pcReader;

        public CStreamReader(CFileStream pcFileStream)
        {
            pcReader = new StreamReader(pcFileStream.GetFileStream());
        }

        public string ReadLine()
        {
            return pcReader.ReadLine();
        }

        public void Close()
        {
            pcReader.Close();
        }
    }
}
