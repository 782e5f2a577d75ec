/*
 * Supplies the program's fixed texts. A table maps numeric ids to messages, captions, file
 * filters, path fragments, the registry key and format patterns, and GetString looks them up;
 * restStrings holds the wizard's step titles and button labels. The table is filled once when the
 * class is first used and is only read afterwards. Path fragments begin with a backslash, as in
 * \RenvoVo.log, or with a dot, as in .mbox, so callers can concatenate them straight onto a
 * directory or a name.
 */
using System.Collections.Generic;

namespace RenvoVo
{
    /// <summary>
    /// Lookups must use an id that is present in the table.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Some entries are composite format patterns filled by string.Format. 13773 takes folder,
        /// message count and bytes, 13774 takes folders, messages and bytes, 13777 takes a date,
        /// and 13782 builds a CSV row of quoted folder, quoted file and bare byte count. Two ids
        /// carry the same mbox filter, and two carry the same ".mbox" text.
        /// </summary>
        private static readonly Dictionary<int, string> m_strings = new Dictionary<int, string>
        {
            { 572, "Step 2: Source folder missing" },
            { 630, "Choose the target, then its destination or server." },
            { 691, "Admin mode: the accounts are listed on the Accounts page." },
            { 708, "Please choose the source folder that holds the mail folders." },
            { 797, "Please check at least one folder to migrate." },
            { 965, " (" },
            { 970, "\\" },
            { 973, "Stop" },
            { 982, "Do you want to stop the migration?" },
            { 1045, "There is nothing to migrate." },
            { 1096, "User Folders" },
            { 1113, "Please enter the name of the folder for messages." },
            { 1188, "Please enter the name of the folder for message states." },
            { 1257, "Please enter the name of the folder for custom properties." },
            { 1322, "Please enter the name of the folder for MAPI properties." },
            { 1413, "Please enter the name of the folder for contacts." },
            { 1502, "Please enter the name of the folder for tasks." },
            { 1595, "\\RenvoVo.log" },
            { 1624, "yyyy-MM-dd_HH-mm-ss" },
            { 1657, "Migration started on " },
            { 1698, "----------------------------------------" },
            { 1856, "Migrating to a new Mbox file" },
            { 1891, "Migrating to Exchange 2003" },
            { 1926, "Migrating to OXtender" },
            { 1961, "Migrating to OXtender 2" },
            { 1998, "Migrating to Outlook for Mac (OLM)" },
            { 2033, "Migrating to a Lotus Notes export" },
            { 2070, "Migrating to Lotus Domino" },
            { 2107, "Migrating to Lotus Domino 8" },
            { 2142, "Migrating to Notes Migrator 8.5" },
            { 2177, "Migrating to iNotes" },
            { 2212, "Migrating to iWarp" },
            { 2247, "Migrating to OXtender for Outlook" },
            { 2310, "Migrating to a Zimbra export" },
            { 2345, "Migrating to a Gmail export" },
            { 2380, "Migrating to an existing Mbox file" },
            { 2431, "Estimating the migration" },
            { 2472, "Migrating to Open-Xchange 2" },
            { 2515, "Migrating to a Thunderbird profile" },
            { 2566, "Migrating to a Thunderbird local profile" },
            { 2653, "Migrating to an IMAP package" },
            { 2712, "Migrating to an IMAP CSV list" },
            { 2783, "Migrating to an IMAP server" },
            { 2822, "Migrating to Gmail (IMAP)" },
            { 2873, "Migrating to Office 365 (IMAP)" },
            { 2912, "Migrating to Exchange (IMAP, admin)" },
            { 2961, "Migrating to Zimbra (IMAP, admin)" },
            { 3020, "Migrating to Open-Xchange (IMAP, admin)" },
            { 3093, "Migrating to Yahoo Mail (IMAP)" },
            { 3136, "Migrating to Outlook.com (IMAP)" },
            { 3183, "Migrating to iCloud Mail (IMAP)" },
            { 3242, "Migrating to Domino (IMAP)" },
            { 3279, "Multiple files" },
            { 3296, "yyyyMMdd_HHmmss" },
            { 3317, "_Estimate.txt" },
            { 3326, "\\Estimate" },
            { 3341, "Estimation_" },
            { 3360, "_Folders" },
            { 3369, "Single file" },
            { 3382, "Please choose the destination." },
            { 3843, "_Migration_" },
            { 4501, "Read the accounts from the server:" },
            { 6089, "Gmail server (imap.gmail.com):" },
            { 12006, "Mbox files (*.mbox)|*.mbox|All files (*.*)|*.*" },
            { 12540, ".mbox" },
            { 12549, "IMAP server (host:port):" },
            { 12598, "Office 365 server (host:port):" },
            { 12643, "Accounts" },
            { 12674, "The accounts to migrate:" },
            { 12723, "Exchange server (host:port):" },
            { 12768, "Read the mailboxes from Exchange:" },
            { 12902, "Zimbra server (host:port):" },
            { 12939, "Open-Xchange server (host:port):" },
            { 12986, "Yahoo Mail server (host:port):" },
            { 13039, "Outlook.com server (host:port):" },
            { 13084, "iCloud Mail server (host:port):" },
            { 13121, "Domino server (host:port):" },
            { 13164, "Admin user:" },
            { 13191, "Domino options:" },
            { 13222, "Mbox files (*.mbox)|*.mbox|All files (*.*)|*.*" },
            { 13253, ".mbox" },
            { 13262, "\\Thunderbird\\Profiles" },
            { 13305, "No Thunderbird profiles folder was found." },
            { 13445, "\\Thunderbird\\profiles.ini" },
            { 13496, "Path=Profiles/" },
            { 13531, ".default" },
            { 13548, "\\Mail\\Local Folders" },
            { 13587, "No Thunderbird profile was found." },
            { 13755, "\\Thunderbird\\Local Profile" },
            { 13764, "_IMAP_" },
            { 13769, "_Package" },
            { 13770, "RenvoVo" },
            { 13771, "\\RenvoVo" },
            { 13772, "Next >" },
            { 13773, "{0}: {1} messages, {2} bytes" },
            { 13774, "Total: {0} folders, {1} messages, {2} bytes" },
            { 13775, "The migration is finished." },
            { 13776, "The migration was cancelled." },
            { 13777, "From - {0:ddd MMM dd HH:mm:ss yyyy}" },
            { 13778, "\\Messages.csv" },
            { 13779, "Folder,File,Bytes" },
            { 13780, "Software\\RenvoVo" },
            { 13781, "The login to the server failed: " },
            { 13782, "\"{0}\",\"{1}\",{2}" },
        };

        /// <summary>
        /// Indexing the dictionary throws KeyNotFoundException for an unknown id rather than
        /// returning null or empty text, so a wrong id fails at the call site.
        /// </summary>
        public static string GetString(int id)
        {
            return m_strings[id];
        }
    }

    /// <summary>
    /// Plain labels read by the wizard; unlike the Utils texts they are fields rather than entries
    /// looked up by id.
    /// </summary>
    public static class restStrings
    {
        /// <summary>
        /// Step titles in wizard order, one for each step from 1 to 4.
        /// </summary>
        public static readonly string P_load = "Step 1: Welcome";
        public static readonly string P_destination = "Step 2: Source and target";
        public static readonly string P_migrate = "Step 3: Folders";
        public static readonly string P_result = "Step 4: Migration";
        public static readonly string B_migrate = "Migrate >";
        /// <summary>
        /// MigrationFinished picks either this label or B_addDestination for the start button when
        /// a run ends.
        /// </summary>
        public static readonly string B_result = "Start";
        public static readonly string B_addDestination = "Add destination";
    }
}
