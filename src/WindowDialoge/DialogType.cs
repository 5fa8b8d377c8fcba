/*
 * Kinds of message dialog; numbering starts at 1.
 */
namespace PrileVex.Portal.Controls.WindowDialoge
{
    public enum DialogType
    {
        AlertDialog = 1,
        PromptDialog,
        ErrorDialog,
        ConfirmDialog
    }
}
