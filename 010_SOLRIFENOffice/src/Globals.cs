/*
 * The mails cabinet: its name and display name, and whether it exists (refreshed by
 * OutlookManager when it checks for the cabinet; MailViewer shows its Save buttons by it).
 */
namespace SOLRIFEN.Office
{
    internal static class Globals
    {
        internal const string MailsCabinetName = "MAILS";
        internal const string MailsCabinetDisplayName = "Mails";

        internal static bool MailsCabinetExist { get; set; }
    }
}
