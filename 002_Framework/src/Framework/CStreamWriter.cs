/*
 * Writes text lines to a CFileStream's stream. StreamWriter buffers output, so Close is what
 * flushes the lines, and it also closes the stream.
 */
using System.IO;

namespace Framework
{
    public class CStreamWriter
    {
        private System.IO.StreamWriter pcWriter;

        public CStreamWriter(CFileStream pcFileStream)
        {
            pcWriter = new StreamWriter(pcFileStream.GetFileStream());
        }

        public void WriteLine(string pszLine)
        {
            pcWriter.WriteLine(pszLine);
        }

        public void Close()
        {
            pcWriter.Close();
        }
    }
}
