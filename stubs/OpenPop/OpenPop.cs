// Stand-in for OpenPop.NET (no registry serves it) that hands on to MailKit: only what Main.cs calls.
using System.Linq;
using MailKit.Security;
using MimeKit;

namespace OpenPop.Pop3
{
    public class Pop3Client
    {
        readonly MailKit.Net.Pop3.Pop3Client client = new MailKit.Net.Pop3.Pop3Client();

        public void Connect(string host, int port, bool useSsl)
        {
            client.Connect(host, port, useSsl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
        }

        public void Authenticate(string user, string password) { client.Authenticate(user, password); }

        public int GetMessageCount() { return client.GetMessageCount(); }

        // OpenPop numbers messages from 1, MailKit from 0.
        public Mime.Message GetMessage(int messageNumber) { return new Mime.Message(client.GetMessage(messageNumber - 1)); }

        // Only marks the message; the server deletes it when Disconnect sends QUIT.
        public void DeleteMessage(int messageNumber) { client.DeleteMessage(messageNumber - 1); }

        public void Disconnect()
        {
            if (client.IsConnected) client.Disconnect(true);
            client.Dispose();
        }
    }
}

namespace OpenPop.Mime
{
    public class Message
    {
        readonly MimeMessage message;
        internal Message(MimeMessage message) { this.message = message; }

        // The first text/plain part, or null if there is none.
        public MessagePart FindFirstPlainTextVersion()
        {
            TextPart part = message.BodyParts.OfType<TextPart>().FirstOrDefault(p => p.IsPlain);
            return part == null ? null : new MessagePart(part);
        }
    }

    public class MessagePart
    {
        readonly TextPart part;
        internal MessagePart(TextPart part) { this.part = part; }

        public string GetBodyAsText() { return part.Text; }
    }
}
