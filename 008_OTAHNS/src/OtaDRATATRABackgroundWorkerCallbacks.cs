using System.ComponentModel;

namespace OTAHNS
{
    /// <summary>
    /// Callbacks with which the main window hands progress and completion of the DRATATRA worker
    /// back to its own thread (Invoke), like the Dorderel and Dirs21 ones.
    /// </summary>
    public delegate void otaDRATATRABackgroundWorker_ProgressChangedCallback(object sender, ProgressChangedEventArgs e);
    public delegate void otaDRATATRABackgroundWorker_RunWorkerCompletedCallback(object sender, RunWorkerCompletedEventArgs e);
}
