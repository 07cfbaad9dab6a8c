/*
 * Declares internal enums for the kinds of message box and the button sets they can show.
 */
using System.Windows.Forms;

namespace EarlyEducationMaster.Com.Tools
{
    internal enum MsgBoxType
    {
        success,
        error,
        warning,
        question
    }

    internal enum MsgButtonType
    {
        Ok,
        OkCancel,
        YesNo
    }
}
