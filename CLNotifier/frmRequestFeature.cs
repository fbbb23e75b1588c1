namespace CLNotifier
{
    /// <summary>
    /// Reuses the bug report form, passing feature-request wording to its constructor.
    /// </summary>
    public class frmRequestFeature : frmBugReport
    {
        public frmRequestFeature()
            : base("Request a feature", "Feature request", "Describe the feature you would like:")
        {
        }
    }
}
