namespace SeltaVex
{
    /// <summary>
    /// Platform independant interface for marathon images,
    /// </summary>
    public interface IImages
    {
        /// <summary>
        /// Resource names in the same form EventCell passes to ImageSource.FromResource.
        /// </summary>
        string MenuBackgroundSource { get; }
        string LogoSource { get; }
        string FooterSourceEst { get; }
        string FooterSourceEng { get; }
    }
}
