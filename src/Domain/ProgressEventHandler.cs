/*
 * Callback signature for BootableContext.ProgressChanged, carrying the new progress value.
 */
namespace Evritra.BootableGenerator.Domain
{
    public delegate void ProgressEventHandler(object sender, double progress);
}
