/*
 * Contract for a startable, stoppable window monitor reporting contact selection.
 */
namespace RalroNia
{
    public interface INativeWindowMonitor
    {
        void Cleanup();
        void StartMonitoring();
        void StopMonitoring();
        bool IsAnyContactSelected { get; }
    }
}
