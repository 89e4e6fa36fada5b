/*
 * Example game: initializes the kit against the native stand-in in stubs/, calls each job once,
 * pumps RunCallback, prints what every callback received, and uninitializes.
 */
using System;
using System.Runtime.InteropServices;

namespace DalsaZo.NET.Example
{
    class Program
    {
        /// The stand-in's own export: pushes a platform notice (0 token renewal, 1 over-immersion, 2 shutdown).
        [DllImport(CoreLibraryName, CallingConvention = CallingConvention.Cdecl)]
        static extern MelvaTiaResult DalsaZoStandIn_Push(int notice);
        const string CoreLibraryName = "DalsaZo";

        static void Call(string name, MelvaTiaResult result)
        {
            Console.WriteLine($"{name}: {result}");
            MelvaTia.RunCallback();
        }

        static void Main()
        {
            MelvaTiaCallback callback = new MelvaTiaCallback
            {
                OnError = result => Console.WriteLine($"  OnError: {result}"),
                OnInitializationComplete = state => Console.WriteLine($"  OnInitializationComplete: {state}"),
                OnToken = token => Console.WriteLine($"  OnToken: {token.AccessToken}"),
                OnUser = user => Console.WriteLine($"  OnUser: {user.MemberNo} {user.Nickname} {user.GameUserId}"),
                OnOwnership = ownership => Console.WriteLine($"  OnOwnership: owned={ownership.Ownership}"),
                OnRenewToken = token => Console.WriteLine($"  OnRenewToken: {token.AccessToken}"),
                OnOverImmersion = notice => Console.WriteLine($"  OnOverImmersion: {notice.Type} {notice.Message}"),
                OnShutdown = notice => Console.WriteLine($"  OnShutdown: {notice.InadvanceTimeInMinutes} min, {notice.Message}, {notice.ExposureTimeInSeconds} s"),
            };
            MelvaTiaConfig config = new MelvaTiaConfig { Env = "live", GameId = "EXAMPLE_GAME", LogLevel = 1, LogPath = "logs" };

            Console.WriteLine($"SDK version: {MelvaTia.GetSDKVersion()}");
            Call("Initialize", MelvaTia.Initialize(config, callback));
            Console.WriteLine($"GetInitState: {MelvaTia.GetInitState()}");

            Call("GetToken", MelvaTia.GetToken());
            Call("GetUser", MelvaTia.GetUser());
            Call("GetOwnership", MelvaTia.GetOwnership());
            Call("SetLanguage ko", MelvaTia.SetLanguage("ko"));
            Console.WriteLine($"TranslateLanguage WELCOME: {MelvaTia.TranslateLanguage("WELCOME")}");
            MelvaTiaTraceHint hint = MelvaTia.GetTraceHint();
            Console.WriteLine($"GetTraceHint: {hint.Result} {hint.ServiceProtocol} {hint.Uuid} {hint.SessionId}");
            for (int notice = 0; notice < 3; notice++)
                Call($"Push notice {notice}", DalsaZoStandIn_Push(notice));

            Console.WriteLine($"Uninitialize: {MelvaTia.Uninitialize()}");
        }
    }
}
