using System.Collections.Generic;
using LorvoVia;
using Stubs;
using Xunit;

namespace Tests
{
    public class SmsTests
    {
        readonly ValnotixHaberlesme sms = new ValnotixHaberlesme { apiurl = "http://127.0.0.1:" + new SmsGateway().Start(0), _apikey = SmsGateway.ApiKey };

        /// <summary>
        /// Builds a single-text request with the gateway's api key and the fixed text Merhaba, so
        /// tests vary only the title and the numbers.
        /// </summary>
        SingleSMS Single(string orjin, params string[] numaralar)
        {
            return new SingleSMS { apikey = SmsGateway.ApiKey, orjin = orjin, mesajmetni = "Merhaba", numaralar = numaralar };
        }

        [Fact]
        public void LoginGivesTheTokenAndRefusesAWrongPassword()
        {
            Assert.Equal(SmsGateway.ApiKey, sms.LorvoVia_Login(new ValnotixUser { username = SmsGateway.Username, password = SmsGateway.Password }).token);
            var refused = sms.LorvoVia_Login(new ValnotixUser { username = SmsGateway.Username, password = "wrong" });
            Assert.Equal(("error", "0"), (refused.status, refused.token));
        }

        [Fact]
        public void SingleSmsGivesAMessageIdAndFailsUnderAnUnknownTitle()
        {
            var sent = sms.SingleSms_gonder(Single("DEMO", "5550000001"));
            Assert.Equal("success", sent.status);
            Assert.NotEmpty(sent.data);
            // UNKNOWN is not among the gateway's titles, so the gateway answers with an error.
            Assert.Equal("error", sms.SingleSms_gonder(Single("UNKNOWN", "5550000001")).status);
        }

        [Fact]
        public void MultiSmsSendsEachPacket()
        {
            var packets = new[] { new Mesajpaket { tel = "5550000001", mesaj = "Bir" }, new Mesajpaket { tel = "5550000002", mesaj = "Iki" } };
            // MultiSms_gonder gives back the raw reply text, so the test looks for the quoted
            // status instead of reading a field.
            Assert.Contains("\"success\"", sms.MultiSms_gonder(new MultiSms { apikey = SmsGateway.ApiKey, type = "multi", orjin = "DEMO", mesajpaket = packets }));
            // An empty packet array gives the gateway no numbers, which it rejects as an error.
            Assert.Contains("\"error\"", sms.MultiSms_gonder(new MultiSms { apikey = SmsGateway.ApiKey, type = "multi", orjin = "DEMO", mesajpaket = new Mesajpaket[0] }));
        }

        [Fact]
        public void CreditFallsByTheNumbersSent()
        {
            int before = sms.kredi();
            // Each number takes one credit, so three numbers on a fresh gateway take credit from
            // 100 to 97.
            sms.SingleSms_gonder(Single("DEMO", "5550000001", "5550000002", "5550000003"));
            Assert.Equal(before - 3, sms.kredi());
        }

        [Fact]
        public void TitlesAreTheUsersSenderTitles()
        {
            // The client's title list must match the gateway's Titles in order.
            Assert.Equal(new List<string>(SmsGateway.Titles), sms.basliklist());
        }
    }
}
