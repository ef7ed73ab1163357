using System;
using Network;
using Next;

namespace MaintenanceUtils
{
    /// <summary>The parts of the game the server can put under maintenance one by one.</summary>
    public enum ModuleType
    {
        Shop,
    }

    /// <summary>
    /// Asks the server whether a part of the game is under maintenance before it is entered.
    /// </summary>
    public static class MaintenanceStatus
    {
        /// <summary>
        /// Runs onAvailable when the part is open. Under maintenance, runs onMaintenance, or without
        /// one shows the maintenance message. A failed request runs neither (the request's own
        /// error handling reports it).
        /// </summary>
        public static void CheckModuleStatus(ModuleType type, Action<ModuleType> onAvailable, Action<ModuleType> onMaintenance)
        {
            RequestHelper.CheckMaintenanceStat(new Listener(type, onAvailable, onMaintenance), ((int)type).ToString());
        }

        private class Listener : CheckMaintenanceStatListener.IEventListener
        {
            private readonly ModuleType type;
            private readonly Action<ModuleType> onAvailable;
            private readonly Action<ModuleType> onMaintenance;

            public Listener(ModuleType type, Action<ModuleType> onAvailable, Action<ModuleType> onMaintenance)
            {
                this.type = type;
                this.onAvailable = onAvailable;
                this.onMaintenance = onMaintenance;
            }

            public void OnCheckMaintenanceStat(CheckMaintenanceStatResponse response)
            {
                if (!response.MaintenanceFlg)
                {
                    if (onAvailable != null)
                    {
                        onAvailable(type);
                    }
                }
                else if (onMaintenance != null)
                {
                    onMaintenance(type);
                }
                else
                {
                    UIMessageBox.Instance.Ok(string.Empty, "Error_Maintenance", "Label_MessageBox_Ok");
                }
            }

            public void OnCheckMaintenanceStatFailed(string errorCode)
            {
            }
        }
    }
}
