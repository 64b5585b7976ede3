/*
 * Serializable exception whose default message is the InvalidHandle_Message resource; the other
 * constructor takes the caller's text.
 */
using System;
using Evritra.BootableGenerator.Properties;

namespace Evritra.BootableGenerator.Exceptions
{
    [Serializable]
    public class InvalidHandleException : Exception
    {
        public InvalidHandleException() : base(Resources.InvalidHandle_Message)
        {
            
        }

        public InvalidHandleException(string message) : base(message)
        {
            
        }
    }
}
