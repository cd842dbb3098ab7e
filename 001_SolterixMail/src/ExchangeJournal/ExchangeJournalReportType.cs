/*
 * Marks whether a message is an Exchange journal report, and which format.
 */
namespace Solterix.Mail.ExchangeJournal
{
    public enum ExchangeJournalReportType
    {
        NoExchangeJournalReport,
        Exchange2003JournalReport,
        Exchange2007JournalReport
    }
}
