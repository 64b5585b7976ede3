/*
 * Serializable exception whose default message reuses the MessageBox_ErrorFreeSpace_Text resource;
 * the other constructor takes the caller's text.
 */
using System;
using Evritra.BootableGenerator.Properties;

namespace Evritra.BootableGenerator.Exceptions
{
    [Serializable]
    public class NoAvailableSpaceException : Exception
    {
        public NoAvailableSpaceException() : base(Resources.MessageBox_ErrorFreeSpace_Text)
        {
            
        }

        public NoAvailableSpaceException(string message) : base(message)
        {
            
        }
    }
}
