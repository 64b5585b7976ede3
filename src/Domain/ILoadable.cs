/*
 * Exposes the file extensions that an implementing type accepts.
 */
using System.Collections.Generic;

namespace Evritra.BootableGenerator.Domain
{
    public interface ILoadable
    {
        List<string> AcceptedExtensions { get; }
    }
}
