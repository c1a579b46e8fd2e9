/*
 * Declares a worker that is given an IController by Initialize and run by Start.
 */
namespace Background
{
    public interface IWorker
    {
        // Methods
        void Initialize(IController Controller);
        void Start();
    }
}
