/*
 * Strips Word and Outlook formatting debris from an HTML string in place, and only when the text
 * shows signs of such origin. The caller's variable is passed by reference and reassigned after
 * every replacement, so the caller sees the cleaned text without any return value. The work runs
 * in a fixed order: first conditional-comment markers, then Office-specific style declarations,
 * then borders, backgrounds and font names, and last a pass that collapses the separators left
 * behind by the removals. Any exception is swallowed, so a failure never reaches the caller.
 */
using System;
using System.Net.Security;
using System.Windows.Forms;
using UseOffice;
using NReco.PdfGenerator;

namespace RenvoVo
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Takes the HTML by reference because each step assigns a new string to the same variable;
        /// content with none of the marker strings passes through untouched.
        /// </summary>
        private void CleanupHTML(ref string html)
        {
            // Each replacement writes straight into the by-reference argument, so if an exception
            // occurs part way, the caller keeps whatever was already stripped up to that point. A
            // null argument throws at the first IndexOf, is caught, and the variable stays null.
            try
            {
                // The two markers are matched ignoring case, and either one is enough to go on.
                if (html.IndexOf("ExternalClass", 0, StringComparison.OrdinalIgnoreCase) >= 0 || html.IndexOf("mso-margin-top-alt", 0, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // This second check uses the culture-sensitive, case-sensitive overload, so
                    // "msonormal" in lower case does not qualify. Both this and the outer
                    // condition must hold before anything is removed.
                    if (html.IndexOf("MsoNormal", 0) >= 0)
                    {
                        // Only the opening and closing markers of conditional comments are
                        // removed, not the text between them, so wrapped content stays in the
                        // output. For example, "<![if !vml]><img src=a.png><![endif]>" becomes
                        // "<img src=a.png>".
                        html = html.Replace("<![if !mso]>", "");
                        html = html.Replace("<![if !mso]>", "");
                        html = html.Replace("a:visited", "");
                        // String.Replace removes every occurrence in one call, not just the first.
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![if !vml]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![if !supportMisalignedColumns]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![if !supportMisalignedColumns]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![if !supportEmptyParas]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![if !supportEmptyParas]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        html = html.Replace("<![endif]>", "");
                        // Most declarations are removed in two forms. The form with the trailing
                        // semicolon goes first so the separator goes too, and the bare form
                        // catches a declaration that ends a style with no semicolon after it. For
                        // example, "mso-ansi-language:EN-US;color:red" becomes "color:red", and
                        // "color:red;mso-ansi-language:EN-US" becomes "color:red;".
                        html = html.Replace("{mso-style-parent:\"\";", "");
                        html = html.Replace("mso-fareast-language:EN-US;", "");
                        html = html.Replace("mso-fareast-language:EN-US", "");
                        html = html.Replace("mso-hansi-font-family:\"Times New Roman\";", "");
                        html = html.Replace("mso-hansi-font-family:\"Times New Roman\"", "");
                        html = html.Replace("font-family:\"Times New Roman\";", "");
                        html = html.Replace("mso-ansi-language:EN-US;", "");
                        html = html.Replace("mso-ansi-language:EN-US", "");
                        html = html.Replace("mso-fareast-font-family:\"Times New Roman\";", "");
                        html = html.Replace("mso-fareast-font-family:\"Times New Roman\"", "");
                        html = html.Replace("mso-fareast-language:EN-US;", "");
                        html = html.Replace("mso-fareast-language:EN-US", "");
                        html = html.Replace("mso-bidi-font-family:\"Times New Roman\";", "");
                        html = html.Replace("mso-bidi-font-family:\"Times New Roman\"", "");
                        html = html.Replace("mso-bidi-language:AR-SA;", "");
                        html = html.Replace("mso-bidi-language:AR-SA", "");
                        html = html.Replace("border-right:#aaaaaa 1.0pt;", "");
                        html = html.Replace("border-right:#aaaaaa 1.0pt", "");
                        html = html.Replace("background:white;padding-top:3.0pt;", "");
                        html = html.Replace("background:white;padding-top:3.0pt;padding-bottom:3.0pt;border-bottom:#aaaaaa 1.0pt;", "");
                        html = html.Replace("background:white;padding-top:3.0pt;padding-bottom:3.0pt;border-bottom:#aaaaaa 1.0pt;border-right:#aaaaaa 1.0pt;", "");
                        html = html.Replace("background:white;padding-top:3.0pt;padding-bottom:3.0pt;border-top:none;border-left:none;border-bottom:#aaaaaa 1.0pt;border-right:#aaaaaa 1.0pt;", "");
                        html = html.Replace("background:white;padding-top:3.0pt;padding-bottom:3.0pt;border-top:none;border-left:none;border-bottom:#aaaaaa 1.0pt;", "");
                        html = html.Replace("background:white;padding-top:3.0pt;padding-bottom:3.0pt;border-left:none;border-bottom:#aaaaaa 1.0pt;border-right:#aaaaaa 1.0pt;", "");
                        html = html.Replace("background:white;padding-top:3.0pt;padding-bottom:3.0pt;border-top:none;border-bottom:#aaaaaa 1.0pt;border-right:#aaaaaa 1.0pt;", "");
                        html = html.Replace("background:white;padding-top:3.0pt;padding-bottom:3.0pt;border-right:none;", "");
                        html = html.Replace("background:white;padding-top:3.0pt;padding-bottom:3.0pt;border-left:none;", "");
                        html = html.Replace("background:white;padding-top:3.0pt;padding-bottom:3.0pt;border-top:none;", "");
                        html = html.Replace("background:white;padding-top:3.0pt;padding-bottom:3.0pt;border-bottom:none;", "");
                        html = html.Replace("background:white;padding-top:3.0pt;padding-bottom:3.0pt;border-bottom:#aaaaaa 1.0pt;border-right:#aaaaaa 1.0pt;", "");
                        html = html.Replace("background:white;padding-top:3.0pt;padding-bottom:3.0pt;border-bottom:#aaaaaa 1.0pt", "");
                        html = html.Replace("background:white;padding-top:3.0pt;padding-bottom:3.0pt;border-right:#aaaaaa 1.0pt;", "");
                        html = html.Replace("background:white;padding-top:3.0pt;padding-bottom:3.0pt;border-right:#aaaaaa 1.0pt", "");
                        html = html.Replace("background:white;padding-top:3.0pt;padding-bottom:3.0pt", "");
                        html = html.Replace("background:white;border-bottom:#aaaaaa 1.0pt;border-right:#aaaaaa 1.0pt;", "");
                        html = html.Replace("background:white;border-bottom:#aaaaaa 1.0pt;", "");
                        html = html.Replace("background:white;border-right:#aaaaaa 1.0pt;", "");
                        html = html.Replace("background:white;border-right:#aaaaaa 1.0pt", "");
                        html = html.Replace("background:white", "");
                        // These run longest to shortest. With "border-bottom:#aaaaaa
                        // 1.0pt;border-right:#aaaaaa 1.0pt;", the combined pattern removes both
                        // borders at once, where the shorter ones would leave pieces to later
                        // steps.
                        html = html.Replace("border-bottom:#aaaaaa 1.0pt;border-right:#aaaaaa 1.0pt;", "");
                        html = html.Replace("border-bottom:#aaaaaa 1.0pt;", "");
                        html = html.Replace("border-bottom:#aaaaaa 1.0pt", "");
                        // Removing the fallback before the font name matters. For example,
                        // font-family:"Times New Roman",serif first becomes font-family:"Times New
                        // Roman", and then becomes font-family: once the quoted name is removed
                        // two steps later.
                        html = html.Replace(",serif", "");
                        html = html.Replace("'Times New Roman'", "");
                        html = html.Replace("\"Times New Roman\"", "");
                        // The removals above leave empty declarations behind. A single pass scans
                        // left to right without overlap, so ";;;" only shrinks to ";;".
                        html = html.Replace(";;", ";");
                        // Each pass collapses one level of a run. For example, "; ; ;" becomes ";
                        // ;" after the first pass and ";" after the second, so five repeated
                        // passes handle runs up to six separators long.
                        html = html.Replace("; ;", ";");
                        html = html.Replace("; ;", ";");
                        html = html.Replace("; ;", ";");
                        html = html.Replace("; ;", ";");
                        html = html.Replace("; ;", ";");
                    }
                }
            }
            catch
            {
                //do nothing
            }
        }
    }
}
