/*
 * Static helpers for hashing, reversible link encryption, saving uploads, serving stored files and
 * sending e-mail with MailKit. Encrypt and Decrypt share one fixed AES key and an
 * IV-then-ciphertext layout, so Decrypt reads exactly what Encrypt writes. Both public e-mail
 * methods go through the private Send, which reports success as a bool instead of throwing. Its
 * failures are logged only through the logger passed to setLogger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using MailKit.Net.Smtp;
using MailKit.Security;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Logging;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.StaticFiles;
using MimeKit;
using rPlanControl.dal.Entities;

namespace rPlanControl.Common
{
    public static class Util
    {
        /// <summary>
        /// This static logger is shared by all callers and stays null until setLogger runs, and
        /// until then Send logs nothing.
        /// </summary>
        private static ILogger _logger;

        public static void setLogger(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// A 32-byte SHA-256 digest, which gives AES a 256-bit key. It is the same on every start,
        /// so links encrypted earlier still decrypt.
        /// </summary>
        private static readonly byte[] CipherKey = SHA256.HashData(Encoding.UTF8.GetBytes("rPlanControl.Util"));

        public static string ComputeHash(string text)
        {
            // Null is hashed as empty text, and the result is always 64 lowercase hex characters.
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text ?? ""))).ToLowerInvariant();
        }

        /// <summary>Reversible, URL-safe text for ids and codes carried in links.</summary>
        public static string Encrypt(string text)
        {
            using Aes aes = Aes.Create();
            // Aes.Create gives a fresh random IV on each call, so the same text encrypts
            // differently each time and encrypted ids cannot be compared as strings.
            aes.Key = CipherKey;
            // CBC with the default PKCS7 padding rounds the data up to whole 16-byte blocks. For
            // example, "42" becomes 16 bytes of ciphertext.
            byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(text ?? ""), aes.IV);
            // The output is the IV followed by the ciphertext. For "42" that is 16 + 16 = 32
            // bytes, which become 43 Base64url characters with no padding.
            byte[] all = new byte[aes.IV.Length + cipher.Length];
            aes.IV.CopyTo(all, 0);
            cipher.CopyTo(all, aes.IV.Length);
            return WebEncoders.Base64UrlEncode(all);
        }

        public static string Decrypt(string text)
        {
            byte[] all = WebEncoders.Base64UrlDecode(text);
            using Aes aes = Aes.Create();
            aes.Key = CipherKey;
            // The first 16 bytes, the AES block size that Encrypt's IV has, are the IV and the
            // rest is the ciphertext. Malformed Base64url throws FormatException, input under 16
            // bytes throws on the span, and wrong data usually throws CryptographicException on
            // padding.
            return Encoding.UTF8.GetString(aes.DecryptCbc(all.AsSpan(16), all.AsSpan(0, 16)));
        }

        /// <summary>Saves the files into the folder and returns their names, comma-separated; with unique, each name gets a new prefix so nothing is overwritten.</summary>
        public static string UploadAttachments(IList<IFormFile> files, string folder, bool unique)
        {
            // This does nothing when the folder exists.
            Directory.CreateDirectory(folder);
            var names = new List<string>();
            foreach (IFormFile file in files)
            {
                // Path.GetFileName drops any directory part of the client's name. With unique, a
                // 32-hex-character GUID and an underscore go before it; without it, a file of the
                // same name is overwritten, because File.Create truncates it.
                string name = (unique ? Guid.NewGuid().ToString("N") + "_" : "") + Path.GetFileName(file.FileName);
                using (FileStream stream = File.Create(Path.Combine(folder, name)))
                {
                    file.CopyTo(stream);
                }
                names.Add(name);
            }
            // The comma-joined list is the format that Names splits when attachments are sent.
            return string.Join(",", names);
        }

        /// <summary>The stored file for the browser: PDF files and images open in it, the others download under documentName.</summary>
        public static IActionResult GetDocumentFileStreamResult(string filepath, string extension, string documentName)
        {
            // The content type comes from documentName's extension, not from filepath, and an
            // unknown extension falls back to application/octet-stream.
            if (!new FileExtensionContentTypeProvider().TryGetContentType(documentName, out string contentType))
            {
                contentType = "application/octet-stream";
            }
            bool inline = extension.Equals(".pdf", StringComparison.OrdinalIgnoreCase) || contentType.StartsWith("image/");
            // A null FileDownloadName sends no attachment disposition, so the browser shows the
            // file. Setting it makes the browser download the file under that name. The result
            // disposes the opened stream after writing it.
            return new FileStreamResult(File.OpenRead(filepath), contentType) { FileDownloadName = inline ? null : documentName };
        }

        /// <summary>Sends the e-mail's HTML body to its recipients and copies (comma-separated lists), with its own and its template's attachments.</summary>
        public static bool SendEmail(EmailDetails details, IHostingEnvironment env, bool report)
        {
            EmailInfo email = details.Email;
            // Without a hosting environment the current directory stands in for the content root.
            string folder = Path.Combine(env?.ContentRootPath ?? Directory.GetCurrentDirectory(), "ContentRootFiles", "EmailAttachments");
            // The e-mail's own files sit under EmailAttachments/<EmailId>/ and its template's
            // under EmailAttachments/Templates/<TemplateId>/. With no Template, Names(null) is
            // empty, so the TemplateId lambda never runs.
            IEnumerable<string> files = Names(email.Attachments).Select(n => Path.Combine(folder, email.EmailId.ToString(), n))
                .Concat(Names(email.Template?.Attachments).Select(n => Path.Combine(folder, "Templates", email.Template.TemplateId.ToString(), n)));
            // Attachments whose file is missing are dropped without notice. The whole sequence is
            // lazy and is only evaluated inside Send.
            return Send(email.Recipients, email.CcRecipients, details.Smtp.User, email.Subject, email.HtmlBody, details.Smtp.Pass, details.Smtp.Server, details.Smtp.Port, files.Where(File.Exists));
        }

        private static IEnumerable<string> Names(string list)
        {
            // Entries are trimmed and empty ones dropped; " a.pdf, ,b.doc" gives a.pdf and b.doc.
            return (list ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        }

        public static bool SendEmail2(string to, string from, string subject, string body, string pass, string server, int port)
        {
            // This sends to one list of recipients, with no copies and no attachments.
            return Send(to, null, from, subject, body, pass, server, port);
        }

        private static bool Send(string to, string cc, string from, string subject, string body, string pass, string server, int port, IEnumerable<string> files = null)
        {
            try
            {
                var message = new MimeMessage();
                message.From.Add(MailboxAddress.Parse(from));
                // InternetAddressList.Parse accepts one address or a comma-separated list.
                message.To.AddRange(InternetAddressList.Parse(to));
                if (!string.IsNullOrWhiteSpace(cc))
                {
                    message.Cc.AddRange(InternetAddressList.Parse(cc));
                }
                message.Subject = subject;
                var builder = new BodyBuilder { HtmlBody = body };
                foreach (string file in files ?? Enumerable.Empty<string>())
                {
                    builder.Attachments.Add(file);
                }
                message.Body = builder.ToMessageBody();
                using var client = new SmtpClient();
                // With SecureSocketOptions.Auto, MailKit picks SSL on connect for port 465 and
                // otherwise uses STARTTLS when the server offers it.
                client.Connect(server, port, SecureSocketOptions.Auto);
                // Login happens only when a password is given, and the sender address doubles as
                // the user name; SendEmail passes Smtp.User as that sender.
                if (!string.IsNullOrEmpty(pass))
                {
                    client.Authenticate(from, pass);
                }
                client.Send(message);
                client.Disconnect(true);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure lands here and returns false: a bad address, a failed connection or
                // login, or an unreadable attachment. The using declaration has already disposed
                // the client.
                _logger?.LogError("Sending an e-mail to {to} failed: {message}", to, ex.Message);
                return false;
            }
        }
    }
}
