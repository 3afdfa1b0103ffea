/*
 * Declares a two-member enum of dialog modes with values 0 and 1.
 */
using NativeDialogModes;

namespace NativeDialogModes
{
    public enum eModes
    {
        WEBVIEW_DIALOG_MODE = 0,
        FAST_APP_SWITCH_SHARE_DIALOG = 1
    };
}
