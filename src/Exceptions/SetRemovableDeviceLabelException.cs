/*
 * Serializable exception whose default message is the SetRemovableDeviceLabel_Message resource;
 * the other constructor takes the caller's message instead.
 */
using System;
using Evritra.BootableGenerator.Properties;

namespace Evritra.BootableGenerator.Exceptions
{
    [Serializable]
    public class SetRemovableDeviceLabelException : Exception
    {
        public SetRemovableDeviceLabelException() : base(Resources.SetRemovableDeviceLabel_Message)
        {
            
        }

        public SetRemovableDeviceLabelException(string message) : base(message)
        {
            
        }

    }
}
