/*
 * Checks BATV tag detection and removal, and that the transaction id of a Message-ID does not
 * depend on its angle brackets.
 */
using Xunit;

namespace Solterix.Mail.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void Batv_RecognisesAndRemovesTag()
        {
            Assert.True(BATV.IsTaggedAddress("prvs=1234567890=User@Example.com"));
            // The prefix is matched without regard to case, while the address keeps its case.
            Assert.Equal("User@Example.com", BATV.RemoveTag("PRVS=1234567890=User@Example.com"));
            Assert.Equal("User@Example.com", BATV.RemoveTag("User@Example.com"));
        }

        /// <summary>
        /// The address is rejected when it is missing or empty, when the prefix is not prvs, or
        /// when the tag has nine digits instead of ten.
        /// </summary>
        [Theory]
        [InlineData("prvs=1234567890")]
        [InlineData("srs0=1234567890=user@example.com")]
        [InlineData("prvs=123456789=user@example.com")]
        [InlineData("prvs=1234567890=")]
        public void Batv_RejectsMalformedTags(string address)
        {
            Assert.False(BATV.IsTaggedAddress(address));
        }

        [Fact]
        public void TransactionId_IsSha1OfBracketedMessageId()
        {
            const string expected = "43c4f557933afc7277ad94870f2a2f46bd0747ba";
            Assert.Equal(expected, MailUtils.CalculateTransactionID("<abc123@example.com>"));
            Assert.Equal(expected, MailUtils.CalculateTransactionID("abc123@example.com"));
            // Empty and "<>" must hash differently, so only a full bracket pair around content is
            // ignored.
            Assert.NotEqual(MailUtils.CalculateTransactionID(""), MailUtils.CalculateTransactionID("<>"));
        }
    }
}
