/*
 * Holds the envelope fields parsed from a journal report; MessageID starts empty and Recipients as
 * an empty list, while Sender and Subject start null.
 */
using System;
using System.Collections.Generic;

namespace Solterix.Mail.ExchangeJournal
{
    public class ExchangeJournalReport
    {
        public String Sender { get; set;  }

        public String Subject { get; set;  }

        public String MessageID { get; set; }

        public List<String> Recipients { get; set; }
        
        public ExchangeJournalReport()
        {
            MessageID = "";
            Recipients = new List<string>();
        }
    }
}
