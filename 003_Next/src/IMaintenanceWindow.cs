/*
 * Open/close contract for a maintenance window, with a callback passed to Open.
 */
using System;
using Model;

namespace Next {
    public interface IMaintenanceWindow
    {
        bool IsOpen();
        void Open(MaintenanceInfo maintenanceInfo, Action onClosed);
        void Close();
    }
}
