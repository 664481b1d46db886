using System.Configuration;
using System.IO;
using System.Net.Configuration;
using System.Net.Mail;

namespace LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer
{
    // Sends the program's mails with App.config's system.net/mailSettings (the pickup folder here).
    public class CLS_CorreoBAL
    {
        // para and cc take several addresses, separated by ';' or ','.
        public void Enviar(string para, string cc, string asunto, string cuerpo, params string[] adjuntos)
        {
            para = para?.Replace(';', ',');
            // Read here because Mono's SmtpClient does not apply App.config's mail settings by itself.
            SmtpSection settings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            using (MailMessage mensaje = new MailMessage(settings.From, para, asunto, cuerpo))
            using (SmtpClient smtp = new SmtpClient { DeliveryMethod = settings.DeliveryMethod, PickupDirectoryLocation = settings.SpecifiedPickupDirectory.PickupDirectoryLocation })
            {
                if (!string.IsNullOrWhiteSpace(cc))
                    mensaje.CC.Add(cc.Replace(';', ','));
                foreach (string adjunto in adjuntos)
                    mensaje.Attachments.Add(new Attachment(adjunto));
                Directory.CreateDirectory(smtp.PickupDirectoryLocation);
                smtp.Send(mensaje);
            }
        }
    }
}
