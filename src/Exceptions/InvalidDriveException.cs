/*
 * Serializable exception whose default message is the InvalidDrive_Message resource; the other
 * constructor takes the caller's text.
 */
using System;
using Evritra.BootableGenerator.Properties;

namespace Evritra.BootableGenerator.Exceptions
{
    [Serializable]
    public class InvalidDriveException : Exception
    {
        public InvalidDriveException() : base(Resources.InvalidDrive_Message)
        {
            
        }

        public InvalidDriveException(string message) : base(message)
        {
            
        }
    }
}
