/*
 * Lists three statuses, Normal, OK and Error, for a custom textbox to report.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using static DormeLor.EvlaBex;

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
