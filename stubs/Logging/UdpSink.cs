// Stand-in for Serilog.Sinks.Udp (not served): WriteTo.Udp and the log4j XML formatter; each event
// is sent as one UDP datagram.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;

namespace Serilog
{
    public static class UdpLoggerConfigurationExtensions
    {
        /// <summary>
        /// No local port or minimum level is taken here; Serilog.Sinks.Udp accepts both as optional
        /// arguments.
        /// </summary>
        public static LoggerConfiguration Udp(this LoggerSinkConfiguration sinkConfiguration, string remoteAddress, int remotePort, AddressFamily family, ITextFormatter formatter)
        {
            return sinkConfiguration.Sink(new Sinks.Udp.UdpSink(remoteAddress, remotePort, family, formatter));
        }
    }
}

namespace Serilog.Sinks.Udp
{
    internal class UdpSink : ILogEventSink, IDisposable
    {
        private readonly UdpClient client;
        private readonly string remoteAddress;
        private readonly int remotePort;
        private readonly ITextFormatter formatter;

        public UdpSink(string remoteAddress, int remotePort, AddressFamily family, ITextFormatter formatter)
        {
            client = new UdpClient(family);
            this.remoteAddress = remoteAddress;
            this.remotePort = remotePort;
            this.formatter = formatter;
        }

        public void Emit(LogEvent logEvent)
        {
            StringWriter text = new StringWriter();
            formatter.Format(logEvent, text);
            byte[] datagram = Encoding.UTF8.GetBytes(text.ToString());
            client.Send(datagram, datagram.Length, remoteAddress, remotePort);
        }

        public void Dispose()
        {
            client.Close();
        }
    }
}

namespace Serilog.Sinks.Udp.TextFormatters
{
    /// <summary>Writes an event as a log4j XML event (logger, level, timestamp, thread, message, throwable).</summary>
    public class Log4jTextFormatter : ITextFormatter
    {
        private static readonly DateTimeOffset Epoch = new DateTimeOffset(1970, 1, 1, 0, 0, 0, TimeSpan.Zero);

        public void Format(LogEvent logEvent, TextWriter output)
        {
            XmlWriterSettings settings = new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment };
            using (XmlWriter xml = XmlWriter.Create(output, settings))
            {
                xml.WriteStartElement("log4j", "event", "http://jakarta.apache.org/log4j/");
                xml.WriteAttributeString("logger", Property(logEvent, "SourceContext") ?? "");
                xml.WriteAttributeString("level", Level(logEvent.Level));
                xml.WriteAttributeString("timestamp", ((long)(logEvent.Timestamp - Epoch).TotalMilliseconds).ToString());
                xml.WriteAttributeString("thread", Property(logEvent, "ThreadId") ?? "");
                xml.WriteElementString("log4j", "message", null, logEvent.RenderMessage());
                if (logEvent.Exception != null)
                    xml.WriteElementString("log4j", "throwable", null, logEvent.Exception.ToString());
                xml.WriteEndElement();
            }
        }

        private static string Property(LogEvent logEvent, string name)
        {
            LogEventPropertyValue value;
            return logEvent.Properties.TryGetValue(name, out value) ? (value as ScalarValue)?.Value?.ToString() ?? value.ToString() : null;
        }

        private static string Level(LogEventLevel level)
        {
            switch (level)
            {
                case LogEventLevel.Verbose: return "TRACE";
                case LogEventLevel.Debug: return "DEBUG";
                case LogEventLevel.Information: return "INFO";
                case LogEventLevel.Warning: return "WARN";
                case LogEventLevel.Error: return "ERROR";
                default: return "FATAL";
            }
        }
    }
}
