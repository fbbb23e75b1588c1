using System.Collections.Generic;
using CLNotifier.BO;

namespace CLNotifier.Utils
{
    // CLMonitor's events
    public delegate void StopCompletedEventHandler();
    /// <summary>
    /// Handlers receive all the matched ads together as one list.
    /// </summary>
    public delegate void MatchesFoundEventHandler(List<AdMatch> matches);
    public delegate void NoMatchedFoundEventHandler();

    // AutoUpdater's events
    public delegate void UpdateAvailableEventHandler(string downloadLink);
    public delegate void ApplicationExitEventHandler();
}
