/*
 * Contracts for click and log handlers. A log line may carry an optional colour.
 */
using UnityEngine;

namespace Next.TheaterScript.Events {
    public interface IClickHandler {
        void OnClick();
    }

    public interface ILogHandler {
        void OnLog(string log, Color? color = null);
    }
}
