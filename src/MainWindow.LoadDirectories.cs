/*
 * Walks a directory tree recursively and mirrors it into the treeViewFolders tree view. Each added
 * folder node gets a label with a file count, an image index picked from keywords in its name, and
 * a Tag holding its directory path with a trailing backslash. Each call lists the immediate
 * subdirectories of one directory, decides whether and where each becomes a node under the given
 * parent node, and then recurses into the non-Maildata ones with that node as the new parent.
 * Nodes are created through treeViewFolders.Invoke with the Add1 delegate, and the shared
 * addedNode field is then read back as the new node. The shared IsONLYPST and stopLoading flags
 * and the root path strSourceDirectory steer the walk, and exceptions are caught and ignored
 * rather than passed to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace RenvoVo
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        #region Load_Directories

        /// <summary>
        /// Adds nodes for the subdirectories of strTempSourceDir under targetnode and recurses into
        /// each accepted one. Recursion ends at directories with no subdirectories, when
        /// stopLoading is set, or when a listing fails. The parent node for each level is passed
        /// down, so the tree depth of targetnode tracks how far the walk has gone.
        /// </summary>
        void Load_Directories_backup(string strTempSourceDir, TreeNode targetnode)
        {
            // If the directory itself cannot be listed, for example because it is missing or
            // access is denied, the catch at the end returns quietly and this level adds no nodes.
            try
            {
                string strPath = string.Empty;
                string strSourceDirece = string.Empty;
                strSourceDirece = string.Empty;
                // Only one level is listed here. Deeper levels are reached through the recursive
                // calls, which keeps each call tied to a single parent node.
                string[] dire = Directory.GetDirectories(strTempSourceDir, "*", System.IO.SearchOption.TopDirectoryOnly);
                for (int i = 0; i < dire.Length; ++i)
                {
                    strSourceDirece = dire[i];
                    string DirectoryName = string.Empty;
                    try
                    {
                        // DirectoryName is the last path segment, so C:\Data\My Documents gives My
                        // Documents. With no separator in the path it stays empty.
                        int file = strSourceDirece.LastIndexOf(Path.DirectorySeparatorChar);
                        if (file != -1)
                            DirectoryName = strSourceDirece.Substring(file + 1);
                    }
                    catch { }

                    // IsNode decides whether a Maildata subdirectory found here may be shown as a
                    // node. Only the three branches below set it.
                    bool IsNode = false;
                    // In PST-only mode a My Documents folder, in any casing, gets no node of its
                    // own: its children are loaded straight into targetnode, which flattens that
                    // level. Otherwise Maildata folders are accepted only when targetnode is at
                    // tree depth 2.
                    if (IsONLYPST)
                    {
                        if (string.Compare(DirectoryName, "My Documents", true) == 0)
                        {
                            Load_Directories_backup(strSourceDirece, targetnode);
                            continue;
                        }
                        else if (targetnode.Level == 2)
                            IsNode = true;
                    }
                    else if (strSourceDirectory == strTempSourceDir)
                    {
                        // Subdirectories of the root directory strSourceDirectory are eligible for
                        // a Maildata node.
                        IsNode = true;
                    }
                    else if (Directory.Exists(strTempSourceDir + @"\outlook.pst"))
                    {
                        // Also eligible when the current directory holds an entry named
                        // outlook.pst that Directory.Exists reports as a directory. A plain file
                        // with that name makes Directory.Exists return false.
                        IsNode = true;                        
                    }
                   
                    if (IsNode)
                    {
                        // The test runs on the full path dire[i], so it matches when any segment
                        // contains Maildata in one of these three exact casings, including
                        // segments of the parent path. A mixed casing such as MailData is not
                        // matched.
                        if (!((dire[i].LastIndexOf("Maildata") == -1) && 
                            (dire[i].LastIndexOf("maildata") == -1) && 
                            (dire[i].LastIndexOf("MAILDATA") == -1)))
                        {
                            // Counting starts from strTempSourceDir, not from the Maildata
                            // subdirectory itself. The count therefore comes from Inbox, Sent
                            // Items and Drafts folders that sit beside Maildata.
                            string filepath = strTempSourceDir;
                            int FileCount = 0;
                            // count of the files in the Inbox, Sent Items and Drafts folders and in their sub directories
                            try
                            {
                                List<string> subFileCount = new List<string>();
                                string[] filelist = Directory.GetFiles(strTempSourceDir, "*", System.IO.SearchOption.TopDirectoryOnly);

                                // Steps 1 to 3 count the files directly inside Inbox, Sent Items
                                // and Drafts. Steps 4 to 6 add the files directly inside each
                                // immediate subfolder of those three. Example: Inbox with 3 files
                                // and Inbox\Work with 2 contributes 5, and any files in
                                // Inbox\Work\Old add nothing.
                                for (int fileValue = 1; fileValue < 7; ++fileValue)
                                {
                                    if (fileValue == 1)
                                    {
                                        if (Directory.Exists(filepath + @"\Inbox"))
                                        {
                                            filelist = Directory.GetFiles(filepath + @"\Inbox", "*", SearchOption.TopDirectoryOnly);
                                            FileCount += filelist.Length;
                                        }
                                    }
                                    else if (fileValue == 2)
                                    {
                                        if (Directory.Exists(filepath + @"\Sent Items"))
                                        {
                                            filelist = Directory.GetFiles(filepath + @"\Sent Items", "*", SearchOption.TopDirectoryOnly);
                                            FileCount += filelist.Length;
                                        }
                                    }
                                    else if (fileValue == 3)
                                    {
                                        if (Directory.Exists(filepath + @"\Drafts"))
                                        {
                                            filelist = Directory.GetFiles(filepath + @"\Drafts", "*", SearchOption.TopDirectoryOnly);
                                            FileCount += filelist.Length;
                                        }
                                    }
                                    else if (fileValue == 4)
                                    {
                                        if (Directory.Exists(filepath + @"\Inbox"))
                                        {
                                            string[] filelist1 = Directory.GetDirectories(filepath + @"\Inbox", "*", SearchOption.TopDirectoryOnly);
                                            for (int filevalue1 = 0; filevalue1 < filelist1.Length; filevalue1++)
                                            {
                                                // A subfolder that cannot be read is skipped without
                                                // stopping the count for its siblings. The same
                                                // holds in the Sent Items and Drafts steps.
                                                try
                                                {
                                                    string path = filelist1[filevalue1];
                                                    filelist = Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly);
                                                    FileCount += filelist.Length;
                                                }

                                                catch { }

                                            }
                                        }

                                    }

                                    else if (fileValue == 5)
                                    {
                                        if (Directory.Exists(filepath + @"\Sent Items"))
                                        {
                                            string[] filelist1 = Directory.GetDirectories(filepath + @"\Sent Items", "*", SearchOption.TopDirectoryOnly);
                                            for (int filevalue1 = 0; filevalue1 < filelist1.Length; filevalue1++)
                                            {
                                                try
                                                {
                                                    string path = filelist1[filevalue1];
                                                    filelist = Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly);
                                                    FileCount += filelist.Length;
                                                }

                                                catch { }

                                            }
                                        }

                                    }

                                    else if (fileValue == 6)
                                    {
                                        if (Directory.Exists(filepath + @"\Drafts"))
                                        {
                                            string[] filelist1 = Directory.GetDirectories(filepath + @"\Drafts", "*", SearchOption.TopDirectoryOnly);
                                            for (int filevalue1 = 0; filevalue1 < filelist1.Length; filevalue1++)
                                            {
                                                try
                                                {
                                                    string path = filelist1[filevalue1];
                                                    filelist = Directory.GetFiles(path, "*", SearchOption.TopDirectoryOnly);
                                                    FileCount += filelist.Length;
                                                }

                                                catch { }

                                            }
                                        }

                                    }
                                }
                            }
                            catch { }

                            // The Tag points at a Maildata folder under the current directory
                            // spelled Maildata, whatever casing the matched folder had.
                            filepath = strTempSourceDir + @"\Maildata";
                            string strDisplay;
                            // Example: 5 counted files give the label Maildata (5).
                            strDisplay = "Maildata" + " (" + FileCount + ")";

                            string pstparent = "Maildata";
                            Boolean isexist = false;
                            // An existing child whose Name starts with Maildata, ignoring case, is
                            // reused instead of adding a duplicate. Its Tag is refreshed and
                            // AddPSTInfo receives the new label. Only the first such child is
                            // updated.
                            for (int count = 0; count < targetnode.Nodes.Count; ++count)
                            {
                                string name = targetnode.Nodes[count].Name;
                                if (name.IndexOf(pstparent, 0, System.StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    isexist = true;
                                    targetnode.Nodes[count].Tag = filepath + @"\";
                                    AddPSTInfo(targetnode.Nodes[count], strDisplay);
                                    break;
                                }

                            }
                            if (!isexist)
                            {
                                int imgindx = 6;
                                strPath = strDisplay;
                                // Keywords are tried in this order and the first match sets the
                                // image index, so a name holding both junk and inbox gets 3. A
                                // name with no keyword keeps the default 6. No keyword occurs in a
                                // label of the form Maildata (N), so here the index stays 6.
                                if (strPath.ToLower().Trim().Contains("important") || strPath.ToLower().Trim().Contains("deleted items") || strPath.ToLower().Trim().Contains("deleteditems") || strPath.ToLower().Trim().Contains("junk e-mail") || strPath.ToLower().Trim().Contains("junk mail") || strPath.ToLower().Trim().Contains("junk"))
                                {
                                    imgindx = 3;
                                }
                                else if (strPath.ToLower().Trim().Contains("sent items") || strPath.ToLower().EndsWith("sent"))
                                {
                                    imgindx = 2;
                                }
                                else if (strPath.ToLower().Trim().Contains("root - mailbox"))
                                {
                                    imgindx = 4;

                                }
                                else if (strPath.ToLower().Trim().Contains("drafts"))
                                {
                                    imgindx = 5;
                                }
                                else if (strPath.ToLower().Trim().Contains("inbox"))
                                {
                                    imgindx = 8;
                                }
                                else if (strPath.ToLower().Trim().Contains("calendar") || strPath.ToLower().Trim().Contains("appointments"))
                                {
                                    imgindx = 17;
                                }
                                else if (strPath.ToLower().Trim().Contains("contacts"))
                                {
                                    imgindx = 13;
                                }
                                else if (strPath.ToLower().Trim().Contains("tasks"))
                                {
                                    imgindx = 18;
                                }
                                // PathReplace receives the label by ref and may rewrite it before
                                // it becomes the node text.
                                PathReplace(ref strDisplay);
                                // Control.Invoke runs Add1 on the thread that owns treeViewFolders
                                // and blocks until it returns. addedNode is therefore read only
                                // after Add1 has finished, and the code treats it as the node just
                                // added.
                                this.treeViewFolders.Invoke(new Add(Add1), targetnode, strDisplay, imgindx, imgindx);
                                TreeNode tn = addedNode;
                                tn.Tag = filepath + @"\";
                            }

                            // A Maildata folder is not loaded recursively and skips the rest of
                            // the loop body, so its subfolders never appear as separate nodes.
                            continue;
                        }
                    }
                    else if (!((dire[i].LastIndexOf("Maildata") == -1) &&
                            (dire[i].LastIndexOf("maildata") == -1) &&
                            (dire[i].LastIndexOf("MAILDATA") == -1)))
                    {
                        // Maildata folders that are not eligible are hidden completely, together
                        // with their subtrees.
                        continue;
                    }

                    // stopLoading is checked once per subdirectory and again inside the file scan.
                    // Setting it stops the walk at the next check, and nodes already added stay in
                    // the tree.
                    if (stopLoading)
                        break;
                    strPath = string.Empty;
                    int lastSlash = strSourceDirece.LastIndexOf(Path.DirectorySeparatorChar);
                    if (lastSlash != -1)
                        strPath = strSourceDirece.Substring(lastSlash + 1);
                    try
                    {
                        // All files of the whole subtree are listed in one call. An exception
                        // here, such as one unreadable nested folder, jumps to the catch at the
                        // bottom and skips this subdirectory, its node and its recursion.
                        string[] filelist = Directory.GetFiles(strSourceDirece, "*", System.IO.SearchOption.AllDirectories);
                        bool isPST = false;
                        // The scan stops at the first file that CheckPST accepts, or when
                        // stopLoading is set. An exception from CheckPST is treated as not a
                        // match.
                        for (int j = 0; j < filelist.Length; ++j)
                        {
                            if (stopLoading)
                                break;
                            string onlyfilename = filelist[j];
                            bool hasPST = false;
                            try
                            {
                                hasPST = CheckPST(onlyfilename);
                            }
                            catch
                            {
                            }
                            if (hasPST)
                            {
                                isPST = true;
                                break;
                            }


                        }
                        // limit bounds the counting steps below. With 7 all six steps run; with 1
                        // none run and FileCount stays 0. The My Documents comparison here is
                        // case-sensitive, unlike the one in the IsONLYPST branch above.
                        int limit = 7;
                        if (IsONLYPST && targetnode.Level == 1)
                            limit = 1;
                        if (strPath == "My Documents")
                            limit = 1;
                        int FileCount = 0;
                        // count of the files in the Inbox, Sent Items and Drafts folders and in their sub directories
                        try
                        {
                            // The steps match the Maildata count above but run against this
                            // subdirectory itself instead of its parent.
                            for (int filevalue = 1; filevalue < limit; ++filevalue)
                            {
                                if (filevalue == 1)
                                {
                                    if (Directory.Exists(strSourceDirece + @"\Inbox"))
                                    {
                                        filelist = Directory.GetFiles(strSourceDirece + @"\Inbox", "*", System.IO.SearchOption.TopDirectoryOnly);
                                        FileCount += filelist.Length;
                                    }
                                }
                                else if (filevalue == 2)
                                {
                                    if (Directory.Exists(strSourceDirece + @"\Sent Items"))
                                    {
                                        filelist = Directory.GetFiles(strSourceDirece + @"\Sent Items", "*", System.IO.SearchOption.TopDirectoryOnly);
                                        FileCount += filelist.Length;
                                    }
                                }
                                else if (filevalue == 3)
                                {
                                    if (Directory.Exists(strSourceDirece + @"\Drafts"))
                                    {
                                        filelist = Directory.GetFiles(strSourceDirece + @"\Drafts", "*", System.IO.SearchOption.TopDirectoryOnly);
                                        FileCount += filelist.Length;
                                    }
                                }
                                else if (filevalue == 4)
                                {
                                    if (Directory.Exists(strSourceDirece + @"\Inbox"))
                                    {
                                        string[] filelist1 = Directory.GetDirectories(strSourceDirece + @"\Inbox", "*", System.IO.SearchOption.TopDirectoryOnly);
                                        for (int filevalue1 = 0; filevalue1 < filelist1.Length; ++filevalue1)
                                        {
                                            try
                                            {
                                                string path = filelist1[filevalue1];
                                                filelist = Directory.GetFiles(path, "*", System.IO.SearchOption.TopDirectoryOnly);
                                                FileCount += filelist.Length;
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                                else if (filevalue == 5)
                                {
                                    if (Directory.Exists(strSourceDirece + @"\Sent Items"))
                                    {
                                        string[] filelist1 = Directory.GetDirectories(strSourceDirece + @"\Sent Items", "*", System.IO.SearchOption.TopDirectoryOnly);
                                        for (int filevalue1 = 0; filevalue1 < filelist1.Length; ++filevalue1)
                                        {
                                            try
                                            {
                                                string path = filelist1[filevalue1];
                                                filelist = Directory.GetFiles(path, "*", System.IO.SearchOption.TopDirectoryOnly);
                                                FileCount += filelist.Length;
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                                else if (filevalue == 6)
                                {
                                    if (Directory.Exists(strSourceDirece + @"\Drafts"))
                                    {
                                        string[] filelist1 = Directory.GetDirectories(strSourceDirece + @"\Drafts", "*", System.IO.SearchOption.TopDirectoryOnly);
                                        for (int filevalue1 = 0; filevalue1 < filelist1.Length; ++filevalue1)
                                        {
                                            try
                                            {
                                                string path = filelist1[filevalue1];
                                                filelist = Directory.GetFiles(path, "*", System.IO.SearchOption.TopDirectoryOnly);
                                                FileCount += filelist.Length;
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                        // Example: a folder named Inbox with 4 counted files gives Inbox (4). In
                        // PST-only mode at tree depth 1 the label is the bare name with no count.
                        string strDisplay = strPath + " (" + FileCount + ")";
                        if (IsONLYPST && (targetnode.Level == 1))
                            strDisplay = strPath;

                        // A name that starts with a dot is treated as a dot-separated folder path,
                        // so .Inbox.Work (3) becomes Inbox\Work (3). A lone dot is left unchanged,
                        // and dots in names not starting with a dot are kept.
                        if (strDisplay.IndexOf('.') == 0)
                        {
                            if (strDisplay.Length > 1)
                            {
                                strDisplay = strDisplay.Substring(1);
                                strDisplay = strDisplay.Replace('.', '\\');
                            }
                        }
                        TreeNode parentNode = null;
                        string parentString = strDisplay;

                        // A backslash in the label marks a nested path. It is built one segment at
                        // a time so that each level becomes its own node.
                        int indxOR = parentString.IndexOf('\\');
                        if (indxOR != -1)
                        {
                            TreeNode tmptn = targetnode;
                            while (indxOR != -1)
                            {
                                // Trace for Inbox\Work (3): the first pass takes childstring Inbox
                                // and leaves parentString as Work (3). No backslash remains, so
                                // the loop ends and Work (3) is handled as the leaf below.
                                string childstring = parentString.Substring(0, indxOR);
                                parentString = parentString.Remove(0, indxOR + 1);
                                Boolean isNodeAvail = false;
                                int ind = 0;
                                // Each segment is first looked up among the direct children of
                                // targetnode, by a Name that starts with the segment, ignoring
                                // case. The search starts from targetnode again for every segment,
                                // not from the node found for the previous one.
                                for (; ind < targetnode.Nodes.Count; ++ind)
                                {
                                    string name = targetnode.Nodes[ind].Name;
                                    if (name.IndexOf(childstring, 0, System.StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                        isNodeAvail = true;
                                        tmptn = targetnode.Nodes[ind];
                                        break;
                                    }

                                }
                                // Only when that lookup fails, and an earlier segment has already
                                // moved tmptn below targetnode, are the children of tmptn
                                // searched.
                                if (!isNodeAvail && tmptn != targetnode)
                                {
                                    for (ind = 0; ind < tmptn.Nodes.Count; ++ind)
                                    {
                                        string name = tmptn.Nodes[ind].Name;
                                        if (name.IndexOf(childstring, 0, System.StringComparison.OrdinalIgnoreCase) == 0)
                                        {
                                            isNodeAvail = true;
                                            tmptn = tmptn.Nodes[ind];
                                            break;
                                        }

                                    }
                                }
                                // A missing segment becomes an intermediate node under tmptn with
                                // an empty Tag, unlike leaves, which carry a directory path. tmptn
                                // then moves to the new node so the next segment nests below it.
                                if (!isNodeAvail)
                                {
                                    int imgindx = 6;
                                    strPath = childstring;
                                    // Same keyword order as above, applied to the bare segment
                                    // with no count suffix. A segment named Sent ends with sent
                                    // and gets 2, and Junk E-mail gets 3.
                                    if (strPath.ToLower().Trim().Contains("important") || strPath.ToLower().Trim().Contains("deleted items") || strPath.ToLower().Trim().Contains("deleteditems") || strPath.ToLower().Trim().Contains("junk e-mail") || strPath.ToLower().Trim().Contains("junk mail") || strPath.ToLower().Trim().Contains("junk"))
                                    {
                                        imgindx = 3;
                                    }
                                    else if (strPath.ToLower().Trim().Contains("sent items") || strPath.ToLower().EndsWith("sent"))
                                    {
                                        imgindx = 2;
                                    }
                                    else if (strPath.ToLower().Trim().Contains("root - mailbox"))
                                    {
                                        imgindx = 4;

                                    }
                                    else if (strPath.ToLower().Trim().Contains("drafts"))
                                    {
                                        imgindx = 5;
                                    }
                                    else if (strPath.ToLower().Trim().Contains("inbox"))
                                    {
                                        imgindx = 8;
                                    }
                                    else if (strPath.ToLower().Trim().Contains("calendar") || strPath.ToLower().Trim().Contains("appointments"))
                                    {
                                        imgindx = 17;
                                    }
                                    else if (strPath.ToLower().Trim().Contains("contacts"))
                                    {
                                        imgindx = 13;
                                    }
                                    else if (strPath.ToLower().Trim().Contains("tasks"))
                                    {
                                        imgindx = 18;
                                    }
                                    PathReplace(ref  childstring);
                                    this.treeViewFolders.Invoke(new Add(Add1), tmptn, childstring, imgindx, imgindx);
                                    TreeNode tn = addedNode;
                                    tn.Tag = string.Empty;
                                    strDisplay = strDisplay.Replace(childstring + "\\", "");
                                    tmptn = tn;
                                }

                                indxOR = parentString.IndexOf('\\');
                            }
                            // The existence check looks up parentString as a key among the direct
                            // children of targetnode, but the new leaf is added under tmptn. When
                            // the key is found, no leaf is added and parentNode is not assigned
                            // here.
                            if (!targetnode.Nodes.ContainsKey(parentString))
                            {
                                int imgindx = 6;
                                strPath = parentString;
                                // The leaf label still carries the count, so the keyword test sees
                                // text such as Drafts (1), which contains drafts and gets 5.
                                if (strPath.ToLower().Trim().Contains("important") || strPath.ToLower().Trim().Contains("deleted items") || strPath.ToLower().Trim().Contains("deleteditems") || strPath.ToLower().Trim().Contains("junk e-mail") || strPath.ToLower().Trim().Contains("junk mail") || strPath.ToLower().Trim().Contains("junk"))
                                {
                                    imgindx = 3;
                                }
                                else if (strPath.ToLower().Trim().Contains("sent items") || strPath.ToLower().EndsWith("sent"))
                                {
                                    imgindx = 2;
                                }
                                else if (strPath.ToLower().Trim().Contains("root - mailbox"))
                                {
                                    imgindx = 4;

                                }
                                else if (strPath.ToLower().Trim().Contains("drafts"))
                                {
                                    imgindx = 5;
                                }
                                else if (strPath.ToLower().Trim().Contains("inbox"))
                                {
                                    imgindx = 8;
                                }
                                else if (strPath.ToLower().Trim().Contains("calendar") || strPath.ToLower().Trim().Contains("appointments"))
                                {
                                    imgindx = 17;
                                }
                                else if (strPath.ToLower().Trim().Contains("contacts"))
                                {
                                    imgindx = 13;
                                }
                                else if (strPath.ToLower().Trim().Contains("tasks"))
                                {
                                    imgindx = 18;
                                }

                                PathReplace(ref  parentString);
                                this.treeViewFolders.Invoke(new Add(Add1), tmptn, parentString, imgindx, imgindx);
                                parentNode = addedNode;
                                // Only the leaf gets the directory path with a trailing backslash
                                // as its Tag. The intermediate nodes above keep empty Tags.
                                parentNode.Tag = strSourceDirece + @"\";
                            }
                        }
                        else
                        {
                            // Without a backslash, an existing child whose Name starts with the
                            // label, ignoring case, is reused as the parent for the recursion.
                            // Otherwise a new node is added. Because the match is by prefix, a
                            // bare label Work, as used in PST-only mode at depth 1, would reuse a
                            // child named Workspace.
                            Boolean isexist = false;
                            int k = 0;
                            for (; k < targetnode.Nodes.Count; ++k)
                            {
                                string name = targetnode.Nodes[k].Name;
                                if (name.IndexOf(strDisplay, 0, System.StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    isexist = true;
                                    parentNode = targetnode.Nodes[k];
                                    break;
                                }

                            }
                            if (!isexist)
                            {
                                int imgindx = 6;
                                strPath = strDisplay;
                                // With the count suffix the labels trace as follows: Sent Items
                                // (4) gives 2, Deleted Items (2) gives 3, Inbox (7) gives 8, and
                                // Contacts (0) gives 13.
                                if (strPath.ToLower().Trim().Contains("important") || strPath.ToLower().Trim().Contains("deleted items") || strPath.ToLower().Trim().Contains("deleteditems") || strPath.ToLower().Trim().Contains("junk e-mail") || strPath.ToLower().Trim().Contains("junk mail") || strPath.ToLower().Trim().Contains("junk"))
                                {
                                    imgindx = 3;
                                }
                                else if (strPath.ToLower().Trim().Contains("sent items") || strPath.ToLower().EndsWith("sent"))
                                {
                                    imgindx = 2;
                                }
                                else if (strPath.ToLower().Trim().Contains("root - mailbox"))
                                {
                                    imgindx = 4;

                                }
                                else if (strPath.ToLower().Trim().Contains("drafts"))
                                {
                                    imgindx = 5;
                                }
                                else if (strPath.ToLower().Trim().Contains("inbox"))
                                {
                                    imgindx = 8;
                                }
                                else if (strPath.ToLower().Trim().Contains("calendar") || strPath.ToLower().Trim().Contains("appointments"))
                                {
                                    imgindx = 17;
                                }
                                else if (strPath.ToLower().Trim().Contains("contacts"))
                                {
                                    imgindx = 13;
                                }
                                else if (strPath.ToLower().Trim().Contains("tasks"))
                                {
                                    imgindx = 18;
                                }
                                PathReplace(ref  strDisplay);
                                this.treeViewFolders.Invoke(new Add(Add1), targetnode, strDisplay, imgindx, imgindx);
                                parentNode = addedNode;
                                // The new node gets this subdirectory's path with a trailing
                                // backslash. A reused node keeps its existing Tag.
                                parentNode.Tag = strSourceDirece + @"\";
                            }


                        }
                        // Recurses with the node just found or added as the next parent, so a
                        // folder's subfolders appear beneath it. In the nested case that node is
                        // the leaf. The recursion sits inside this subdirectory's try, so a
                        // failure deeper down never stops the loop over its siblings.
                        Load_Directories_backup(strSourceDirece, parentNode);
                    }
                    catch
                    {
                    }

                }

            }
            catch
            {

            }
        }
        #endregion




    }
}
