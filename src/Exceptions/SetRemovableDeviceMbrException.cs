/*
 * Serializable exception with no resource message; ToString returns fixed text, hiding the message
 * and stack trace wherever ToString is used.
 */
using System;

namespace Evritra.BootableGenerator.Exceptions
{
    [Serializable]
    public class SetRemovableDeviceMbrException : Exception
    {
        public SetRemovableDeviceMbrException()
        {
            
        }

        public SetRemovableDeviceMbrException(string message)
            : base(message)
        {

        }

        public override string ToString()
        {
            return "Removable Device MBR Error";
        }
    }
}
