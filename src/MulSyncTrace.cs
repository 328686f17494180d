/*
 * File trace listener that stamps local time in the form "yyyy/MM/dd HH:mm:ss " onto written text
 * and trace events. AppMain attaches it only when a log option is given.
 */
using System;
using System.Diagnostics;

namespace MulSync
{
    class MulSyncTrace : TextWriterTraceListener
    {
        public MulSyncTrace(string fileName)
            : base(fileName)
        {
        }

        public override void Write(object o)
        {
            string message = o.ToString();
            // The stamp comes first on each Write and WriteLine, so every line in the file begins
            // with the time.
            message = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ") + message;
            base.Write(message);
        }

        public override void WriteLine(object o)
        {
            string message = o.ToString();
            message = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ") + message;
            base.WriteLine(message);
        }

        // 通常のメッセージは行単位なのでOverrideしないと上手く動作しない
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            // Putting the stamp in front of source puts it at the start of the header the base
            // class writes before the message, so event lines also begin with the time.
            source = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ") + source;
            base.TraceEvent(eventCache, source, eventType, id, message);
        }
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            // Same stamping for formatted events, so both TraceEvent overloads produce the same
            // line layout.
            source = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss ") + source;
            base.TraceEvent(eventCache, source, eventType, id, format, args);
        }
    }
}
