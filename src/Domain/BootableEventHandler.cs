/*
 * Callback signature for IBootable's OnFinish and OnError events, passing the run's
 * BootableContext.
 */
namespace Evritra.BootableGenerator.Domain
{
    public delegate void BootableEventHandler(object sender, BootableContext context);
}
