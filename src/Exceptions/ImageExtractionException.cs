/*
 * Serializable exception whose default message is the ImageExtractionError_Message resource; the
 * other constructor takes the caller's message instead.
 */
using System;
using Evritra.BootableGenerator.Properties;

namespace Evritra.BootableGenerator.Exceptions
{
    [Serializable]
    public class ImageExtractionException : Exception
    {
        public ImageExtractionException()
            : base(Resources.ImageExtractionError_Message)
        {
            
        }

        public ImageExtractionException(string message)
            : base(message)
        {
            
        }
    }
}
