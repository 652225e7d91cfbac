// Stand-in for the payment and SMS gateways that the library calls, which can't be had here.
// Usage: dotnet run --project stubs [paymentPort] [smsPort]  (defaults 8901 and 8902)
using System;
using System.Threading;

namespace Stubs
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int paymentPort = new PaymentGateway().Start(args.Length > 0 ? int.Parse(args[0]) : 8901);
            int smsPort = new SmsGateway().Start(args.Length > 1 ? int.Parse(args[1]) : 8902);
            Console.WriteLine("payment gateway stand-in on http://127.0.0.1:" + paymentPort);
            Console.WriteLine("SMS gateway stand-in on http://127.0.0.1:" + smsPort);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
