/*
 * Contracts for theater script commands: Execute with an IsDone flag, plus optional hooks for
 * logging, scope exit, abort and skip.
 */
namespace Next.TheaterScript.Commands {
    public interface ILoggable {
        void Log(Next.TheaterScript.Events.ILogHandler handler);
    }

    public interface IExitScopeHandler {
        void OnExitScope();
    }

    public interface IAbortHandler {
        void OnAborted();
    }

    public interface ISkippable {
        void Skip();
    }

    public interface ICommand {
        bool IsDone { get; }

        void Execute();
    }
}
