/*
 * Serializable exception whose default message is the HandleIo_Message resource; the other
 * constructor takes the caller's text.
 */
using System;
using Evritra.BootableGenerator.Properties;

namespace Evritra.BootableGenerator.Exceptions
{
    [Serializable]
    public class HandleIoException : Exception
    {
        public HandleIoException() : base(Resources.HandleIo_Message)
        {
            
        }

        public HandleIoException(string message) : base(message)
        {
            
        }
    }
}
