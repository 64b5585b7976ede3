/*
 * Serializable exception whose default message is the InvalidFilePointer_Message resource; the
 * other constructor takes the caller's message.
 */
using System;
using Evritra.BootableGenerator.Properties;

namespace Evritra.BootableGenerator.Exceptions
{
    [Serializable]
    public class InvalidFilePointerException : Exception
    {
        public InvalidFilePointerException() : base(Resources.InvalidFilePointer_Message)
        {
            
        }

        public InvalidFilePointerException(string message) : base(message)
        {
            
        }
    }
}
