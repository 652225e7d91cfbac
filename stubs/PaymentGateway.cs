// Stand-in for the payment gateway: checks each call's signature, holds payments, tokens, stored
// cards and sub-merchant balances in memory, and computes every reply from them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using BrareTro;
using BrareTro.Basic.Bin.Requests;
using BrareTro.Basic.Installment.Requests;
using BrareTro.Basic.Payment.Requests;
using BrareTro.Cardstorage.Requests;
using BrareTro.Ecom.Approval.Requests;
using BrareTro.Ecom.Crossbooking.Requests;
using BrareTro.Ecom.Payment.Requests;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public class PaymentGateway : Gateway
    {
        public const string ApiKey = "sandbox-api-key";
        public const string SecretKey = "sandbox-secret-key";

        private class Payment
        {
            public string Id;
            public decimal Price;
            public int Installment;
            public string State;
            public decimal Refunded;
        }

        private class Failure : Exception
        {
            public readonly string Code;
            public Failure(string code, string message) : base(message) { Code = code; }
        }

        private readonly Dictionary<string, (Type Type, Func<Request, JObject> Handle)> _routes = new Dictionary<string, (Type, Func<Request, JObject>)>();
        private readonly Dictionary<string, Payment> _payments = new Dictionary<string, Payment>();
        private readonly Dictionary<string, Payment> _tokens = new Dictionary<string, Payment>();
        private readonly Dictionary<string, JArray> _cards = new Dictionary<string, JArray>();
        private readonly Dictionary<string, decimal> _subMerchantBalances = new Dictionary<string, decimal>();

        public PaymentGateway()
        {
            Add<BinCheckRequest>(r => new JObject { ["binNumber"] = r.BinNumber, ["cardBrand"] = Brand(r.BinNumber) }, "/payment/bin/check");
            Add<InstallmentInfoRequest>(Installments, "/payment/iyzipos/installment");
            Add<ConnectPaymentAuthRequest>(r => Describe(Create(r, "auth")), "/payment/iyzipos/auth/ecom", "/payment/iyziconnect/auth");
            Add<ConnectPaymentAuthRequest>(r => Describe(Create(r, "preauth")), "/payment/iyzipos/preauth/ecom", "/payment/iyziconnect/preauth");
            Add<PaymentPostAuthRequest>(r => Describe(Move(r.PaymentId, "preauth", "auth")), "/payment/iyzipos/postauth", "/payment/iyziconnect/postauth");
            Add<PaymentRefundRequest>(Refund, "/payment/iyzipos/refund", "/payment/iyzipos/refund/merchant/charge", "/payment/iyziconnect/refund");
            Add<PaymentCancelRequest>(r => Describe(Move(r.PaymentId, null, "cancelled")), "/payment/iyzipos/cancel", "/payment/iyziconnect/cancel");
            Add<ApprovalRequest>(r => new JObject { ["paymentId"] = Move(r.PaymentId, "auth", "approved").Id }, "/payment/iyzipos/item/approve");
            Add<ApprovalRequest>(r => new JObject { ["paymentId"] = Move(r.PaymentId, "approved", "auth").Id }, "/payment/iyzipos/item/disapprove");
            Add<ConnectPaymentThreeDSInitializeRequest>(InitializeThreeDS, "/payment/iyzipos/initialize3ds/ecom", "/payment/iyziconnect/initialize3ds");
            Add<ConnectPaymentThreeDSRequest>(r => Describe(Move(r.PaymentId, "3ds", "auth")), "/payment/iyzipos/auth3ds/ecom", "/payment/iyziconnect/auth3ds");
            Add<ConnectPaymentBKMInitializeRequest>(r => Initialize(r.Price, r.CallbackUrl, "htmlContent"), "/payment/iyzipos/initializebkm/ecom", "/payment/iyziconnect/bkm/initialize");
            Add<ConnectRetrievePaymentBKMAuthRequest>(r => Describe(FindToken(r.Token)), "/payment/iyzipos/bkm/auth/ecom/detail", "/payment/iyziconnect/bkm/auth/detail");
            Add<EcomPaymentCheckoutFormInitializeRequest>(r => Initialize(r.Price, r.CallbackUrl, "checkoutFormContent"), "/payment/iyzipos/checkoutform/initialize/ecom");
            Add<EcomRetrievePaymentCheckoutFormAuthRequest>(r => Describe(FindToken(r.Token)), "/payment/iyzipos/checkoutform/auth/ecom/detail");
            Add<CreateCardRequest>(CreateCard, "/cardstorage/card");
            Add<DeleteCardRequest>(DeleteCard, "DELETE /cardstorage/card");
            Add<RetrieveCardListRequest>(r => new JObject { ["userKey"] = r.UserKey, ["cards"] = Cards(r.UserKey) }, "/cardstorage/cards");
            Add<CrossBookingRequest>(r => Book(r, 1), "/crossbooking/send");
            Add<CrossBookingRequest>(r => Book(r, -1), "/crossbooking/receive");
        }

        private void Add<T>(Func<T, JObject> handle, params string[] paths) where T : Request
        {
            foreach (string path in paths)
                _routes[path] = (typeof(T), request => handle((T)request));
        }

        protected override JObject Answer(HttpListenerRequest http, string body)
        {
            string path = (http.HttpMethod == "POST" ? "" : http.HttpMethod + " ") + http.Url.AbsolutePath;
            Request request = null;
            JObject reply;
            try
            {
                if (path == "GET /payment/test")
                    reply = new JObject();
                else if (!_routes.TryGetValue(path, out var route))
                    throw new Failure("404", "Unknown path " + path);
                else
                {
                    request = (Request)JsonConvert.DeserializeObject(body, route.Type);
                    string hash = Convert.ToBase64String(SHA1.HashData(Encoding.UTF8.GetBytes(
                        ApiKey + http.Headers["x-iyzi-rnd"] + SecretKey + request.ToPKIRequestString())));
                    if (http.Headers["Authorization"] != "IYZWS " + ApiKey + ":" + hash)
                        throw new Failure("1000", "Invalid signature");
                    reply = route.Handle(request);
                }
                reply["status"] = "success";
            }
            catch (Failure failure)
            {
                reply = new JObject { ["status"] = "failure", ["errorCode"] = failure.Code, ["errorMessage"] = failure.Message };
            }
            reply["locale"] = request?.Locale;
            reply["conversationId"] = request?.ConversationId;
            reply["systemTime"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            return reply;
        }

        private static string Brand(string binNumber)
        {
            if (binNumber != null && binNumber.Length == 6 && binNumber.All(char.IsDigit))
            {
                switch (binNumber[0])
                {
                    case '4': return "VISA";
                    case '5': return "MASTER_CARD";
                    case '9': return "TROY";
                }
            }
            throw new Failure("5001", "Unknown BIN number");
        }

        private static decimal Amount(string price)
        {
            if (decimal.TryParse(price, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal amount) && amount > 0)
                return amount;
            throw new Failure("5002", "Invalid price");
        }

        private static string Text(decimal amount)
        {
            return amount.ToString("0.########", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 2% more for each installment beyond the first, spread evenly over the installments.
        /// </summary>
        private JObject Installments(InstallmentInfoRequest request)
        {
            decimal price = Amount(request.Price);
            Brand(request.BinNumber);
            var prices = new JArray();
            foreach (int count in new[] { 1, 2, 3, 6 })
            {
                decimal total = Math.Round(price * (1 + 0.02m * (count - 1)), 2);
                prices.Add(new JObject { ["installment"] = count, ["price"] = Text(Math.Round(total / count, 2)), ["totalPrice"] = Text(total) });
            }
            return new JObject { ["price"] = Text(price), ["installmentPrices"] = prices };
        }

        private Payment Create(ConnectPaymentAuthRequest request, string state)
        {
            if (string.IsNullOrEmpty(request.Card?.Number))
                throw new Failure("5003", "Card number is required");
            return Create(request.Price, request.Installment, state);
        }

        private Payment Create(string price, int installment, string state)
        {
            var payment = new Payment { Id = (_payments.Count + 1).ToString(), Price = Amount(price), Installment = installment, State = state };
            _payments[payment.Id] = payment;
            return payment;
        }

        private static JObject Describe(Payment payment)
        {
            return new JObject { ["paymentId"] = payment.Id, ["price"] = Text(payment.Price), ["installment"] = payment.Installment };
        }

        private Payment Find(string paymentId)
        {
            if (paymentId == null || !_payments.TryGetValue(paymentId, out Payment payment))
                throw new Failure("5004", "Unknown payment " + paymentId);
            return payment;
        }

        /// <summary>
        /// Moves a payment from one state to the next; a null 'from' takes any state but the
        /// target.
        /// </summary>
        private Payment Move(string paymentId, string from, string to)
        {
            Payment payment = Find(paymentId);
            if (from == null ? payment.State == to : payment.State != from)
                throw new Failure("5005", "Payment " + paymentId + " is " + payment.State);
            payment.State = to;
            return payment;
        }

        private JObject Refund(PaymentRefundRequest request)
        {
            Payment payment = Find(request.PaymentId);
            decimal amount = Amount(request.Price);
            if (payment.State == "cancelled" || amount > payment.Price - payment.Refunded)
                throw new Failure("5006", "Refund is more than what is left of payment " + payment.Id);
            payment.Refunded += amount;
            return new JObject { ["paymentId"] = payment.Id, ["price"] = Text(amount) };
        }

        private JObject InitializeThreeDS(ConnectPaymentThreeDSInitializeRequest request)
        {
            if (request.CallbackUrl == null)
                throw new Failure("5007", "Callback URL is required");
            Payment payment = Create(request, "3ds");
            string form = Form(request.CallbackUrl, "paymentId", payment.Id);
            return new JObject { ["paymentId"] = payment.Id, ["htmlContent"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(form)) };
        }

        /// <summary>
        /// BKM and checkout-form payments are held by a token that the form posts back.
        /// </summary>
        private JObject Initialize(string price, string callbackUrl, string contentName)
        {
            if (callbackUrl == null)
                throw new Failure("5007", "Callback URL is required");
            Payment payment = Create(price, Constants.SINGLE_INSTALLMENT, "auth");
            string token = Guid.NewGuid().ToString("N");
            _tokens[token] = payment;
            return new JObject { ["token"] = token, [contentName] = Form(callbackUrl, "token", token) };
        }

        private static string Form(string action, string name, string value)
        {
            return "<form method=\"post\" action=\"" + WebUtility.HtmlEncode(action) + "\"><input type=\"hidden\" name=\"" + name
                + "\" value=\"" + value + "\"/><button type=\"submit\">Pay</button></form>";
        }

        private Payment FindToken(string token)
        {
            if (token == null || !_tokens.TryGetValue(token, out Payment payment))
                throw new Failure("5008", "Unknown token " + token);
            return payment;
        }

        private JArray Cards(string userKey)
        {
            if (userKey == null || !_cards.TryGetValue(userKey, out JArray cards))
                throw new Failure("5009", "Unknown user key " + userKey);
            return cards;
        }

        private JObject CreateCard(CreateCardRequest request)
        {
            string number = request.Card?.Number;
            if (number == null || number.Length < 12 || !number.All(char.IsDigit))
                throw new Failure("5010", "Invalid card number");
            string userKey = request.UserKey ?? Guid.NewGuid().ToString("N");
            if (!_cards.ContainsKey(userKey))
                _cards[userKey] = new JArray();
            string binNumber = number.Substring(0, 6);
            var card = new JObject { ["cardToken"] = Guid.NewGuid().ToString("N"), ["alias"] = request.Card.Alias, ["binNumber"] = binNumber };
            _cards[userKey].Add(card);
            return new JObject { ["userKey"] = userKey, ["cardToken"] = card["cardToken"], ["binNumber"] = binNumber };
        }

        private JObject DeleteCard(DeleteCardRequest request)
        {
            JToken card = Cards(request.UserKey).FirstOrDefault(c => (string)c["cardToken"] == request.CardToken);
            if (card == null)
                throw new Failure("5011", "Unknown card token " + request.CardToken);
            card.Remove();
            return new JObject();
        }

        /// <summary>
        /// Sending adds the price to the sub-merchant's balance; receiving takes it back, up to
        /// that balance.
        /// </summary>
        private JObject Book(CrossBookingRequest request, int sign)
        {
            if (string.IsNullOrEmpty(request.SubMerchantId))
                throw new Failure("5012", "Sub-merchant id is required");
            _subMerchantBalances.TryGetValue(request.SubMerchantId, out decimal balance);
            balance += sign * Amount(request.Price);
            if (balance < 0)
                throw new Failure("5013", "Sub-merchant " + request.SubMerchantId + " holds less than that");
            _subMerchantBalances[request.SubMerchantId] = balance;
            return new JObject();
        }
    }
}
