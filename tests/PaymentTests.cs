using System.Linq;
using BrareTro;
using BrareTro.Basic.Bin.Requests;
using BrareTro.Basic.Installment.Requests;
using BrareTro.Basic.Payment.Requests;
using BrareTro.Cardstorage.Requests;
using BrareTro.Configuration;
using BrareTro.Ecom.Approval.Requests;
using BrareTro.Ecom.Crossbooking.Requests;
using BrareTro.Ecom.Payment.Requests;
using BrareTro.Service.Impl;
using BrareTro.Services.Impl;
using Stubs;
using Xunit;

namespace Tests
{
    public class PaymentTests
    {
        /// <summary>
        /// Static, so it is built once for the class: Start(0) launches the gateway and the port it
        /// returns goes into BaseUrl, and the keys match the gateway's, so signed calls are
        /// accepted.
        /// </summary>
        static readonly ClientConfiguration Configuration = new ClientConfiguration
        {
            ApiKey = PaymentGateway.ApiKey,
            SecretKey = PaymentGateway.SecretKey,
            BaseUrl = "http://127.0.0.1:" + new PaymentGateway().Start(0)
        };
        /// <summary>
        /// Test card whose first six digits, 552879, are the BIN that the card storage test expects
        /// back from the gateway.
        /// </summary>
        static readonly PaymentCard Card = new PaymentCard { HolderName = "Ada Lovelace", Number = "5528790000000008", ExpireMonth = "12", ExpireYear = "2030", Cvc = "123" };
        /// <summary>
        /// xUnit builds a new class instance per test, so these clients are new for each test, but
        /// they still share the one static gateway.
        /// </summary>
        readonly EcomPaymentServiceClientImpl ecom = new EcomPaymentServiceClientImpl(Configuration);
        readonly ConnectPaymentServiceClientImpl connect = new ConnectPaymentServiceClientImpl(Configuration);

        /// <summary>
        /// Passing ErrorMessage as the assertion message shows the gateway's reason when a call
        /// that should succeed fails; returning the response lets a caller read fields straight off
        /// it, as in Ok(...).PaymentId.
        /// </summary>
        static T Ok<T>(T response) where T : Response
        {
            Assert.True(response.Status == ResponseStatusType.SUCCESS, response.ErrorMessage);
            return response;
        }

        /// <summary>
        /// A failure must also carry an error code, so a reply that has only the failure status
        /// does not count.
        /// </summary>
        static void Fails(Response response)
        {
            Assert.Equal(ResponseStatusType.FAILURE, response.Status);
            Assert.NotNull(response.ErrorCode);
        }

        /// <summary>
        /// Makes a fresh paid payment of the given price, with card and no installment, and returns
        /// its id for tests that act on an existing payment.
        /// </summary>
        string EcomAuth(string price)
        {
            return Ok(ecom.Auth(new EcomPaymentAuthRequest { Price = price, Card = Card })).PaymentId;
        }

        [Fact]
        public void TestPingsTheGatewayOnANewClientThatThenSignsCalls()
        {
            // A brand-new client is used so the ping is its first call; the signed CheckBin after
            // it must still succeed on that same client.
            var client = new EcomPaymentServiceClientImpl(Configuration);
            Ok(client.Test());
            Ok(client.CheckBin(new BinCheckRequest { BinNumber = "454671" }));
        }

        /// <summary>
        /// Subclass made only to read the protected _httpClient of the base client, so the test can
        /// count the Accept headers it carries.
        /// </summary>
        class HeaderProbe : BasePaymentServiceClientImpl
        {
            public HeaderProbe() : base(Configuration) { }
            public int AcceptCount => _httpClient.DefaultRequestHeaders.Accept.Count;
        }

        [Fact]
        public void CheckBinNamesTheBrandAndFailsOnAnUnknownBin()
        {
            var client = new HeaderProbe();
            var visa = Ok(client.CheckBin(new BinCheckRequest { ConversationId = "c1", BinNumber = "454671" }));
            // The tuple checks the brand and the echoed conversation id in one assertion.
            Assert.Equal(("VISA", "c1"), (visa.CardBrand, visa.ConversationId));
            Fails(client.CheckBin(new BinCheckRequest { BinNumber = "123456" }));
            // After two calls the client must still hold exactly one Accept header, so making
            // calls must not add it again.
            Assert.Equal(1, client.AcceptCount);
        }

        [Fact]
        public void GetInstallmentInfoListsThePricesForThePrice()
        {
            var info = Ok(ecom.GetInstallmentInfo(new InstallmentInfoRequest { BinNumber = "552879", Price = "100" }));
            // The gateway is expected to offer installments 1, 2, 3 and 6 for this BIN, and a
            // single installment totals the plain price of 100.
            Assert.Equal(new[] { 1, 2, 3, 6 }, info.InstallmentPrices.Select(p => p.Installment));
            Assert.Equal("100", info.InstallmentPrices[0].TotalPrice);
        }

        [Fact]
        public void EcomAuthThenPreAuthThenPostAuth()
        {
            var auth = Ok(ecom.Auth(new EcomPaymentAuthRequest { Price = "10.5", Installment = 3, Card = Card }));
            Assert.Equal(("10.5", 3), (auth.Price, auth.Installment));
            var preAuth = Ok(ecom.PreAuth(new EcomPaymentPreAuthRequest { Price = "20", Card = Card }));
            Assert.Equal("20", Ok(ecom.PostAuth(new PaymentPostAuthRequest { PaymentId = preAuth.PaymentId })).Price);
            // Post-auth is only for a pre-authorised payment; the earlier auth was a full payment,
            // so post-auth on it must fail.
            Fails(ecom.PostAuth(new PaymentPostAuthRequest { PaymentId = auth.PaymentId }));
        }

        [Fact]
        public void RefundAndRefundChargedFromMerchantTakeNoMoreThanIsLeft()
        {
            // Worked case: 10 is paid, 4 refunded and 6 refunded from the merchant, leaving 0, so
            // even a refund of 0.5 must fail.
            string paymentId = EcomAuth("10");
            Assert.Equal("4", Ok(ecom.Refund(new PaymentRefundRequest { PaymentId = paymentId, Price = "4" })).Price);
            Ok(ecom.RefundChargedFromMerchant(new PaymentRefundRequest { PaymentId = paymentId, Price = "6" }));
            Fails(ecom.Refund(new PaymentRefundRequest { PaymentId = paymentId, Price = "0.5" }));
        }

        [Fact]
        public void CancelFindsThePaymentOnceAndFailsOnAnUnknownOne()
        {
            string paymentId = EcomAuth("10");
            Assert.Equal(paymentId, Ok(ecom.Cancel(new PaymentCancelRequest { PaymentId = paymentId })).PaymentId);
            // A payment can be cancelled only once; the second cancel of the same id fails, as
            // does one with an unknown id.
            Fails(ecom.Cancel(new PaymentCancelRequest { PaymentId = paymentId }));
            Fails(ecom.Cancel(new PaymentCancelRequest { PaymentId = "unknown" }));
        }

        [Fact]
        public void ApproveThenDisapprove()
        {
            string paymentId = EcomAuth("10");
            Assert.Equal(paymentId, Ok(ecom.Approve(new ApprovalRequest { PaymentId = paymentId })).PaymentId);
            Ok(ecom.Disapprove(new ApprovalRequest { PaymentId = paymentId }));
            // Disapproving a second time must fail, so the gateway keeps the approval state of
            // each payment.
            Fails(ecom.Disapprove(new ApprovalRequest { PaymentId = paymentId }));
        }

        [Fact]
        public void EcomThreeDSInitializeGivesContentThenAuthCompletesThePayment()
        {
            var init = Ok(ecom.InitializeThreeDS(new EcomPaymentThreeDSInitializeRequest { Price = "30", Card = Card, CallbackUrl = "http://shop/3ds" }));
            // HtmlContent comes encoded; after DecodeContent it must contain the callback URL
            // given in the request.
            Assert.Contains("http://shop/3ds", ThreeDSInitializeContentDecoder.DecodeContent(init.HtmlContent));
            Assert.Equal("30", Ok(ecom.ThreeDSAuth(new EcomPaymentThreeDSRequest { PaymentId = init.PaymentId })).Price);
            // ThreeDSAuth completes the initialised payment once, with its price of 30, and a
            // second completion fails.
            Fails(ecom.ThreeDSAuth(new EcomPaymentThreeDSRequest { PaymentId = init.PaymentId }));
        }

        [Fact]
        public void EcomBKMInitializeGivesATokenThatFindsThePayment()
        {
            var init = Ok(ecom.InitializeBKM(new EcomPaymentBKMInitializeRequest { Price = "15", CallbackUrl = "http://shop/bkm" }));
            // The token is embedded in the returned HTML, and the same token later retrieves the
            // payment with its price.
            Assert.Contains(init.Token, init.HtmlContent);
            Assert.Equal("15", Ok(ecom.GetBKMAuthResponse(new EcomRetrievePaymentBKMAuthRequest { Token = init.Token })).Price);
            Fails(ecom.GetBKMAuthResponse(new EcomRetrievePaymentBKMAuthRequest { Token = "unknown" }));
        }

        [Fact]
        public void CheckoutFormInitializeGivesATokenThatFindsThePayment()
        {
            var checkout = new EcomCheckoutFormServiceClientImpl(Configuration);
            // The method names are lowercase on this client, unlike the other services.
            var init = Ok(checkout.initializeCheckoutForm(new EcomPaymentCheckoutFormInitializeRequest { Price = "25", CallbackUrl = "http://shop/form" }));
            Assert.Contains(init.Token, init.CheckoutFormContent);
            Assert.Equal("25", Ok(checkout.getAuthResponse(new EcomRetrievePaymentCheckoutFormAuthRequest { Token = init.Token })).Price);
        }

        [Fact]
        public void CardStorageCreatesListsAndDeletesCardsByUserKey()
        {
            var cards = new CardStorageServiceClientImpl(Configuration);
            var created = Ok(cards.CreateCard(new CreateCardRequest { Card = Card }));
            Assert.Equal("552879", created.BinNumber);
            // The first card was stored without a user key and got one back; passing that key adds
            // a second card under the same user, hence a count of 2.
            Ok(cards.CreateCard(new CreateCardRequest { UserKey = created.UserKey, Card = Card }));
            Assert.Equal(2, Ok(cards.GetCards(new RetrieveCardListRequest { UserKey = created.UserKey })).Cards.Count);
            var delete = new DeleteCardRequest { UserKey = created.UserKey, CardToken = created.CardToken };
            Ok(cards.DeleteCard(delete));
            // Deleting the same card token twice fails the second time, and one of the two cards
            // remains.
            Fails(cards.DeleteCard(delete));
            Assert.Single(Ok(cards.GetCards(new RetrieveCardListRequest { UserKey = created.UserKey })).Cards);
        }

        [Fact]
        public void ConnectAuthPreAuthPostAuthRefundCancelThreeDSAndBKM()
        {
            // The Connect client runs the same flows without the helper: a full refund of 10
            // followed by a cancel of that payment are both expected to succeed.
            string paymentId = Ok(connect.Auth(new ConnectPaymentAuthRequest { Price = "10", Card = Card })).PaymentId;
            Ok(connect.Refund(new ConnectPaymentRefundRequest { PaymentId = paymentId, Price = "10" }));
            Ok(connect.Cancel(new ConnectPaymentCancelRequest { PaymentId = paymentId }));
            var preAuth = Ok(connect.PreAuth(new ConnectPaymentPreAuthRequest { Price = "5", Card = Card }));
            Ok(connect.PostAuth(new ConnectPaymentPostAuthRequest { PaymentId = preAuth.PaymentId }));
            var threeDS = Ok(connect.InitializeThreeDS(new ConnectPaymentThreeDSInitializeRequest { Price = "7", Card = Card, CallbackUrl = "http://shop/3ds" }));
            Assert.Equal("7", Ok(connect.ThreeDSAuth(new ConnectPaymentThreeDSRequest { PaymentId = threeDS.PaymentId })).Price);
            var bkm = Ok(connect.InitializeBKM(new ConnectPaymentBKMInitializeRequest { Price = "8", CallbackUrl = "http://shop/bkm" }));
            Assert.Equal("8", Ok(connect.GetBKMAuthResponse(new ConnectRetrievePaymentBKMAuthRequest { Token = bkm.Token })).Price);
        }

        [Fact]
        public void CrossBookingReceivesNoMoreThanWasSent()
        {
            var crossBooking = new CrossBookingServiceClientImpl(Configuration);
            Ok(crossBooking.SendToSubMerchant(new CrossBookingRequest { SubMerchantId = "sub-1", Price = "10" }));
            Ok(crossBooking.ReceiveFromSubMerchant(new CrossBookingRequest { SubMerchantId = "sub-1", Price = "4" }));
            // Worked case: 10 sent to sub-1 and 4 received back leaves 6, so receiving 7 must
            // fail.
            Fails(crossBooking.ReceiveFromSubMerchant(new CrossBookingRequest { SubMerchantId = "sub-1", Price = "7" }));
        }

        [Fact]
        public void AClientWithAWrongSecretIsRefused()
        {
            // Same api key and address with only the secret changed, so a refusal shows the
            // gateway checks the signature made with the secret.
            var wrong = new ClientConfiguration { ApiKey = Configuration.ApiKey, SecretKey = "wrong", BaseUrl = Configuration.BaseUrl };
            Fails(new EcomPaymentServiceClientImpl(wrong).CheckBin(new BinCheckRequest { BinNumber = "454671" }));
        }
    }
}
