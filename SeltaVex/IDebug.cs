/*
 * Platform hook that writes a debug message.
 */
namespace SeltaVex
{
    public interface IDebug
    {
        void Log(string message);
    }
}
