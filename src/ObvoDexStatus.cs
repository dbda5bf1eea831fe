/*
 * Lists three statuses, Normal, OK and Error, for a custom textbox to report.
 */
namespace DormeLor
{
    /// <summary>
    /// Possible statuses for custom textbox.
    /// </summary>
    public enum ObvoDexStatus
    {
        Normal,
        OK,
        Error
    }

}
