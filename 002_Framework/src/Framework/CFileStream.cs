using System.IO;

namespace Framework
{
    /// <summary>
    /// A file opened in one of the EFileMode modes (same numbers as System.IO.FileMode), for
    /// CStreamReader and CStreamWriter.
    /// </summary>
    public class CFileStream
    {
        private FileStream m_pcFileStream;

        public CFileStream(string pszPath, EFileMode eMode)
        {
            m_pcFileStream = new FileStream(pszPath, (FileMode)eMode);
        }

        public FileStream GetFileStream()
        {
            return m_pcFileStream;
        }

        public void Close()
        {
            m_pcFileStream.Close();
        }
    }
}
