/*
 * Keeps written data in memory while carrying a directory and file name. Each call to Flush raises
 * Flushed with both values, so a listener learns which file's data was flushed. Name joins the two
 * with Path.Combine, and MockStreamEventArgs carries the same pair to the handler.
 */
using System;
using System.IO;

namespace GARLENOR.Logger.Client
{
    internal class MockStream : MemoryStream
    {
        private string m_dir;
        private string m_filename;

        public string Name
        {
            get { return Path.Combine(m_dir, m_filename); }
        }
        
        public event EventHandler<MockStreamEventArgs> Flushed;
        
        public MockStream(string _dir, string _filename)
        {
            m_dir = _dir;
            m_filename = _filename;
        }
        
        /// <summary>
        /// This constructor wraps the given array, so the stream cannot grow beyond that array's
        /// length.
        /// </summary>
        public MockStream(string _dir, string _filename, byte[] _buffer)
            : base(_buffer)
        {
            m_dir = _dir;
            m_filename = _filename;
        }

        #region FileStream Members

        public override void Flush()
        {
            base.Flush();
            if (Flushed != null)
                Flushed(this, new MockStreamEventArgs(m_dir, m_filename));
        }
        #endregion

       
    }

    internal class MockStreamEventArgs : EventArgs
    {
        public string Dir { get; private set; }
        public string Filename { get; private set; }
        
        public MockStreamEventArgs(string _dir, string _filename)
        {
            Dir = _dir;
            Filename = _filename;
        }
    }
}
