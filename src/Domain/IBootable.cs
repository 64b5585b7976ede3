/*
 * Contract for a generator: check IsAcceptedExtension, call Generate with a shared context, and
 * listen for OnFinish or OnError.
 */
namespace Evritra.BootableGenerator.Domain
{
    public interface IBootable
    {
        string Name { get; }

        event BootableEventHandler OnFinish;
        event BootableEventHandler OnError;

        bool IsAcceptedExtension(string path);
        void Generate(object sender, BootableContext context);
        void Cancel(object sender, BootableContext context);
    }
}
