/*
 * Serializable exception whose default message is the FileIo_Message resource; the other
 * constructor takes the caller's text.
 */
using System;
using Evritra.BootableGenerator.Properties;

namespace Evritra.BootableGenerator.Exceptions
{
    [Serializable]
    public class FileIoException : Exception
    {
        public FileIoException() : base(Resources.FileIo_Message)
        {
            
        }

        public FileIoException(string message) : base(message)
        {
            
        }
    }
}
