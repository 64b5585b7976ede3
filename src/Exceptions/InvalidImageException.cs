/*
 * Serializable exception with no resource message; the parameterless constructor leaves
 * Exception's own default text.
 */
using System;

namespace Evritra.BootableGenerator.Exceptions
{
    [Serializable]
    public class InvalidImageException : Exception
    {
        public InvalidImageException()
        {
          
        }

        public InvalidImageException(string message)
            : base(message)
        {
           
        }
    }
}
