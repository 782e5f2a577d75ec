// Stand-in: the commercial libraries that the using lines of MainWindow.StartMigration.cs and
// MainWindow.CleanupHtml.cs name (Aspose.Email, MailBee, Chilkat, UseOffice, NReco.PdfGenerator) are
// not served by any registry here, and the code calls none of their members, so these namespaces are
// declared empty.
namespace Aspose.Email.Mail
{
}

namespace MailBee
{
}

namespace MailBee.Mime
{
}

namespace MailBee.AntiSpam
{
}

namespace MailBee.ImapMail
{
}

namespace MailBee.Pop3Mail
{
}

namespace Chilkat
{
}

namespace UseOffice
{
}

namespace NReco.PdfGenerator
{
}
