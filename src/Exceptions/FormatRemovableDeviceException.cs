/*
 * Serializable exception whose default message is the FormatRemovableDevice_Message resource; the
 * other constructor takes the caller's message instead.
 */
using System;
using Evritra.BootableGenerator.Properties;

namespace Evritra.BootableGenerator.Exceptions
{
    [Serializable]
    public class FormatRemovableDeviceException : Exception
    {
        public FormatRemovableDeviceException()
            : base(Resources.FormatRemovableDevice_Message)
        {

        }

        public FormatRemovableDeviceException(string message)
            : base(message)
        {

        }
    }
}
