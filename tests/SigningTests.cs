/*
 * Checks the PKI text that requests build for signing, using a Connect 3DS request and a refund
 * request.
 */
using BrareTro;
using BrareTro.Basic.Payment.Requests;
using Xunit;

namespace Tests
{
    public class SigningTests
    {
        [Fact]
        public void PkiStringFormatsPricesLeavesOutNullsAndPutsBaseFieldsFirstWithTheCardInside()
        {
            var threeDS = new ConnectPaymentThreeDSInitializeRequest
            {
                Locale = RequestLocaleType.TR,
                Price = "10",
                Card = new PaymentCard { Number = "5528790000000008", Cvc = "123" },
                CallbackUrl = "http://shop/callback"
            };
            // Expected order puts locale before price; price "10" is written as 10.0 and "1.50" as
            // 1.5, installment shows 1 though never set, and the card is nested in brackets with
            // only its set fields, so null fields are left out.
            Assert.Equal("[locale=tr,price=10.0,installment=1,card=[number=5528790000000008,cvc=123],callbackUrl=http://shop/callback]",
                threeDS.ToPKIRequestString());
            Assert.Equal("[paymentId=7,price=1.5]", new PaymentRefundRequest { PaymentId = "7", Price = "1.50" }.ToPKIRequestString());
        }
    }
}
