/*
 * Base of the tests: each test runs against the native stand-in in stubs/, through the entry class,
 * and uninitializes the kit when it ends. The stand-in keeps one state per process, so the tests
 * run one at a time.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalsaZo.NET.Tests
{
    public abstract class StandInTest : IDisposable
    {
        /// The stand-in's own export: pushes a platform notice (0 token renewal, 1 over-immersion, 2 shutdown).
        [DllImport("DalsaZo", CallingConvention = CallingConvention.Cdecl)]
        protected static extern MelvaTiaResult DalsaZoStandIn_Push(int notice);

        protected readonly MelvaTiaCallback Callback = new MelvaTiaCallback();

        protected static MelvaTiaConfig Config()
        {
            return new MelvaTiaConfig { Env = "live", GameId = "TEST_GAME", LogLevel = 1, LogPath = "logs" };
        }

        /// Initializes the kit and pumps its OnInitializationComplete.
        protected void Start()
        {
            Assert.Equal(MelvaTiaResult.NoError, MelvaTia.Initialize(Config(), Callback));
            Assert.Equal(MelvaTiaResult.NoError, MelvaTia.RunCallback());
        }

        public void Dispose()
        {
            MelvaTia.Uninitialize();
        }
    }
}
