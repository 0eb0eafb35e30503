namespace Infragistics
{
    /// <summary>
    /// Passed through CustomContent.UpdateContent to UpdateContentCore.
    /// </summary>
    public class CustomContentUpdateInfo
    {
    }
}
