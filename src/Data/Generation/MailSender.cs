/*
 * Sends one mail over SMTP, using settings read from stored preferences or passed to the
 * constructor. Send builds the client, fills To, Cc and Bcc from comma-separated strings, picks a
 * sender address, attaches files and sends. A send failure is logged, kept in lastError and
 * reported as false. AddAddresses logs and swallows address parse errors, so the send continues
 * with whatever addresses were added before the failure.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Collections.Generic;
using App.Core;
using App.History;
using Resources2;
namespace Data.Generation
{
    class MailSender
    {
        readonly string host;
        readonly int port;
        readonly string userName;
        readonly string password;
        readonly bool enableSsl;
        public string lastError;
        internal MailSender()
        {
           this.host = AppSettings.GetInstance().LoadPreferences().aH();
           // A stored port of zero or less falls back to 25.
           this.port = AppSettings.GetInstance().LoadPreferences().ai() <= 0 ? 25: AppSettings.GetInstance().LoadPreferences().ai();
           this.userName = AppSettings.GetInstance().LoadPreferences().ah();
           this.password = AppSettings.GetInstance().LoadPreferences().aI();
           // SSL is on when the stored value is positive.
           this.enableSsl = AppSettings.GetInstance().LoadPreferences().aJ() > 0;
        }
        /// <summary>
        /// Values are stored as given; unlike the other constructor, a non-positive port is not
        /// replaced.
        /// </summary>
        internal MailSender(string host, int port, string username, string password, bool issl)
        {
            this.host = host;
            this.port = port;
            this.userName = username;
            this.password = password;
            this.enableSsl = issl;
        }
        public bool Send(string toaddresses,string ccaddresses,string bccaddresses,string fromdisplayname,string from,string subject,string body,bool issmtpbody=false,List<string> lstAttachmentFile=null)
        {
            SmtpClient smtp=new SmtpClient(this.host, this.port);
            // Credentials are set only when both user name and password are non-empty.
            if(!string.IsNullOrEmpty(userName)&&!string.IsNullOrEmpty(password))
            {
                smtp.Credentials=new NetworkCredential(this.userName,this.password);
            }
            if(this.enableSsl)
            {
                // The callback goes on the process-wide ServicePointManager, so it applies to
                // later certificate checks in the whole process, not just this client. It accepts
                // a certificate only when there are no policy errors.
                System.Net.ServicePointManager.ServerCertificateValidationCallback = ((sender,certificate,chain,sslPolicyErrors) =>
                {
                   return sslPolicyErrors == SslPolicyErrors.None;
                });
                smtp.EnableSsl=this.enableSsl;
            }
            MailMessage mailMessage=new MailMessage();
            AddAddresses(toaddresses,mailMessage,RecipientKind.To);          
            AddAddresses(ccaddresses,mailMessage,RecipientKind.Cc);
            AddAddresses(bccaddresses,mailMessage,RecipientKind.Bcc);
            // The sender falls back first to the stored address, then to one built from
            // FileHelper.g(), with a suffix added when that ends with a given string.
            if(string.IsNullOrEmpty(from))
            {
                from = AppSettings.GetInstance().LoadPreferences().aK();
                if(string.IsNullOrEmpty(from))
                {
                    from=LazyStringTable.sE() + FileHelper.g();
                    if(from.EndsWith(LazyStringTable.PJ()))
                    {
                        from+= LazyStringTable.se();
                    }
                }
            }
            mailMessage.Subject=subject;
            mailMessage.IsBodyHtml=issmtpbody;
            mailMessage.Body=body;
            // A malformed sender makes MailAddress throw here, outside the try below, so the
            // exception reaches the caller.
            mailMessage.From = string.IsNullOrEmpty(fromdisplayname) ? new MailAddress(from) : new MailAddress(from, fromdisplayname);
            if(lstAttachmentFile!=null)
            {
                foreach(var attachmentfile in lstAttachmentFile)
                {
                    // Attachment reads the file at this path; a missing file throws here, also
                    // outside the try.
                    var mailAttachment = new Attachment(attachmentfile);
                    mailMessage.Attachments.Add(mailAttachment);
                }
            }
                var securityprotocols = System.Net.ServicePointManager.SecurityProtocol;
                var securityprotocolname = securityprotocols.ToString();
                Logger.A(LazyStringTable.sF()+securityprotocolname);
                try
                {
                    smtp.Send(mailMessage);
                }
                catch(Exception ex)
                {
                    var msg = ex.Message;
                    // When present, the inner exception's message replaces the outer one in the
                    // log and in lastError.
                    if(ex.InnerException!=null)
                    {
                        msg = ex.InnerException.Message;
                    }
                    Logger.A(Logger.LogLevel.Error2,LazyStringTable.sf()+msg);
                    this.lastError = msg;
                    return false;
                }
            return true;
        }
        static void AddAddresses(string addrs,MailMessage msg,RecipientKind type)
        {
             try
             {
                if(!string.IsNullOrEmpty(addrs))
                {
                    if(addrs.Contains(LazyStringTable.PI()))
                    {
                         char[]a=new char[1];
                         a[0]=',';
                         string[] ar=addrs.Split(a);                     
                         foreach(var s in ar)
                         {
                             if(type==RecipientKind.To)
                             {
                                msg.To.Add(new MailAddress(s));
                             }
                             else if(type==RecipientKind.Cc)
                             {
                                msg.CC.Add(new MailAddress(s));
                             }
                             else
                             {
                                msg.Bcc.Add(new MailAddress(s));
                             }
                         }
                    }
                    else
                    {
                         if(type==RecipientKind.To)
                         {
                             msg.To.Add(new MailAddress(addrs));
                         }
                         else if(type==RecipientKind.Cc)
                         {
                             msg.CC.Add(new MailAddress(addrs));
                         }
                         else
                         {
                             msg.Bcc.Add(new MailAddress(addrs));
                         }
                    }
                }
             }
             catch(Exception ex)
             {
                 // The whole address string is logged and the exception swallowed.
                 Logger.A(Logger.LogLevel.Error2,LazyStringTable.sG()+addrs+LazyStringTable.Py()+ex.Message);
             }
        }
        enum RecipientKind
        {
            To=0,
            Cc=1,
            Bcc=2
        }
    }
}
