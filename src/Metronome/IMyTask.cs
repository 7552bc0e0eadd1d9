/*
 * Declares an interface whose implementers supply one parameterless run method.
 */
namespace Metronome
{
    public interface IMyTask
    {
        void run();
    }
}
