/*
 * Two small contracts for commands that can be cancelled or paused, each with a state query.
 */
namespace Next.Automation.CommandSystems {
    public interface ICancelable {
        bool IsCanceled { get; }

        void Cancel();
    }

    public interface IPausable {
        bool IsPaused { get; }

        void Pause();
        void Unpause();
    }
}
