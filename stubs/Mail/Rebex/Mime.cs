// Stand-in for Rebex.Mime (a paid component): only the members that Solterix.Mail calls, written
// on MimeKit.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rebex.Mime.Headers;

namespace Rebex.Mime
{
    [System.Flags]
    public enum MimeOptions
    {
        UseHeaderEncodingForText = 1
    }

    public class MimeMessage
    {
        internal MimeKit.MimeMessage Message = new MimeKit.MimeMessage();

        public MimeMessage()
        {
        }

        internal MimeMessage(MimeKit.MimeMessage message)
        {
            Message = message;
        }

        public void Load(string fileName)
        {
            Message = MimeKit.MimeMessage.Load(fileName);
        }

        public void Save(string fileName)
        {
            Message.WriteTo(fileName);
        }

        public MimeHeaderCollection Headers => new MimeHeaderCollection(Message.Headers, Message.Body?.Headers);

        /// <summary>The top-level parts of a multipart message; none for a single-part one.</summary>
        public IList<MimeEntity> Parts => (Message.Body as MimeKit.Multipart)?.Select(e => new MimeEntity(e)).ToList() ?? new List<MimeEntity>();

        public string Subject => Message.Subject;
    }

    public class MimeEntity
    {
        private MimeKit.MimeEntity entity;

        public MimeEntity()
        {
        }

        internal MimeEntity(MimeKit.MimeEntity entity)
        {
            this.entity = entity;
        }

        /// <summary>Reads the entity's headers and body from the stream.</summary>
        public void Load(Stream stream)
        {
            entity = MimeKit.MimeEntity.Load(stream);
        }

        public MimeHeaderCollection Headers => new MimeHeaderCollection(entity.Headers);

        public ContentType ContentType => new ContentType(entity.ContentType.MimeType);

        /// <summary>The message a message/rfc822 entity holds; null for other entities.</summary>
        public MimeMessage ContentMessage => entity is MimeKit.MessagePart part ? new MimeMessage(part.Message) : null;
    }
}
