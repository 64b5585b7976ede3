/*
 * Serializable exception whose default message is the InvalidNumberOfBytes_Message resource; the
 * other constructor takes the caller's message instead.
 */
using System;
using Evritra.BootableGenerator.Properties;

namespace Evritra.BootableGenerator.Exceptions
{
    [Serializable]
    public class InvalidNumberOfBytesException : Exception
    {
        public InvalidNumberOfBytesException() : base(Resources.InvalidNumberOfBytes_Message)
        {
            
        }

        public InvalidNumberOfBytesException(string message) : base(message)
        {
            
        }
    }
}
