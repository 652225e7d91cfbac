// The library's example: takes payments through the payment client and sends SMS through the SMS
// client, against the stand-ins in stubs/ (or the addresses given as arguments).
// Usage: dotnet run --project example [paymentUrl] [smsUrl]
using System;
using BrareTro;
using BrareTro.Basic.Bin.Requests;
using BrareTro.Basic.Installment.Requests;
using BrareTro.Basic.Payment.Requests;
using BrareTro.Configuration;
using BrareTro.Ecom.Payment.Requests;
using BrareTro.Services.Impl;
using LorvoVia;

// The first argument, when given, replaces only the base URL; the keys stay fixed.
var configuration = new ClientConfiguration
{
    ApiKey = "sandbox-api-key",
    SecretKey = "sandbox-secret-key",
    BaseUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:8901"
};
var card = new PaymentCard { HolderName = "Ada Lovelace", Number = "5528790000000008", ExpireMonth = "12", ExpireYear = "2030", Cvc = "123" };
var ecom = new EcomPaymentServiceClientImpl(configuration);

// Prints the given result text on success, otherwise the error code and message. The result text
// is built before this runs, so it is built even for a failed response.
void Print(string step, Response response, string result)
{
    Console.WriteLine(step + ": " + response.Status + (response.Status == ResponseStatusType.SUCCESS ? " " + result : " " + response.ErrorCode + " " + response.ErrorMessage));
}

var ping = ecom.Test();
// SystemTime is read as Unix milliseconds.
Print("Test", ping, "at " + DateTimeOffset.FromUnixTimeMilliseconds(ping.SystemTime));
var bin = ecom.CheckBin(new BinCheckRequest { Locale = RequestLocaleType.TR, ConversationId = "order-1", BinNumber = "552879" });
Print("CheckBin", bin, bin.BinNumber + " is " + bin.CardBrand);
var installments = ecom.GetInstallmentInfo(new InstallmentInfoRequest { BinNumber = "552879", Price = "100" });
// InstallmentPrices may be null. In that case ?.Count gives an empty string in the text, and the
// loop falls back to an empty list.
Print("GetInstallmentInfo", installments, installments.InstallmentPrices?.Count + " options for " + installments.Price);
foreach (var price in installments.InstallmentPrices ?? new())
    Console.WriteLine("  " + price.Installment + " x " + price.Price + " = " + price.TotalPrice);
// Installment 3 replaces the request's default value. The same card object is used again by the
// 3DS call below.
var auth = ecom.Auth(new EcomPaymentAuthRequest { Price = "49.90", Installment = 3, Card = card });
Print("Auth", auth, "payment " + auth.PaymentId + " of " + auth.Price + " in " + auth.Installment);
// Refunds part of the payment just authorized, so it must run after Auth. If Auth failed,
// PaymentId is null and the builder leaves it out of the signed string.
var refund = ecom.Refund(new PaymentRefundRequest { PaymentId = auth.PaymentId, Price = "9.90" });
Print("Refund", refund, refund.Price + " of payment " + refund.PaymentId);
var threeDS = ecom.InitializeThreeDS(new EcomPaymentThreeDSInitializeRequest { Price = "20", Card = card, CallbackUrl = "http://shop.example/3ds" });
Print("InitializeThreeDS", threeDS, "payment " + threeDS.PaymentId);
// HtmlContent goes through ThreeDSInitializeContentDecoder before it is printed.
Console.WriteLine("  " + ThreeDSInitializeContentDecoder.DecodeContent(threeDS.HtmlContent));
// Completes the 3DS payment using the id that the initialize step returned.
var threeDSAuth = ecom.ThreeDSAuth(new EcomPaymentThreeDSRequest { PaymentId = threeDS.PaymentId });
Print("ThreeDSAuth", threeDSAuth, "payment " + threeDSAuth.PaymentId + " of " + threeDSAuth.Price);

// The second argument, when given, replaces the SMS API URL.
var sms = new ValnotixHaberlesme { apiurl = args.Length > 1 ? args[1] : "http://127.0.0.1:8902" };
var login = sms.LorvoVia_Login(new ValnotixUser { username = "demo", password = "demo-password" });
Console.WriteLine("Login: " + login.status + " " + login.msg);
// The login token becomes the key for later calls, and it is also copied into each message request
// below.
sms._apikey = login.token;
var titles = sms.basliklist();
Console.WriteLine("Titles: " + string.Join(", ", titles));
Console.WriteLine("Credit: " + sms.kredi());
// titles[0] needs at least one entry from basliklist.
var single = sms.SingleSms_gonder(new SingleSMS { apikey = sms._apikey, orjin = titles[0], mesajmetni = "Order 1 is paid", numaralar = new[] { "5550000001" }, dil = Dil.English, flashsms = Flashsms.Hayir });
Console.WriteLine("Single SMS: " + single.status + " message " + single.data);
var packets = new[] { new Mesajpaket { tel = "5550000002", mesaj = "Hello Ada" }, new Mesajpaket { tel = "5550000003", mesaj = "Hello Alan" } };
Console.WriteLine("Bulk SMS: " + sms.MultiSms_gonder(new MultiSms { apikey = sms._apikey, type = "multi", orjin = titles[0], mesajpaket = packets }));
// Read again after sending, so the two Credit lines can be compared.
Console.WriteLine("Credit: " + sms.kredi());
