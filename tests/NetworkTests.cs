using System;
using System.IO;
using darkload_auth_messages;
using darkload_common_info;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The client's network and table classes, run on the engine loop of the test process against the server stand-in.</summary>
    public class NetworkTests
    {
        public NetworkTests()
        {
            // The third port becomes the data port here, and the first is handed to InitClient
            // below.
            int[] ports = Server.Ports;
            Environment.SetEnvironmentVariable("GAME_SERVER_HOST", "127.0.0.1");
            Environment.SetEnvironmentVariable("GAME_DATA_PORT", ports[2].ToString());
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N")));
        }

        [Fact]
        public void LogInThroughMClientReachesTheCharacterListAndAnErrorReachesItsCallback()
        {
            MClient client = Immortal<MClient>.instance;
            client.InitClient((ushort)Server.Ports[0]);
            object auth = null, login = null, list = null, select = null;
            // A new account name per run keeps the character list empty.
            client.StartAuth("127.0.0.1", "network-" + Guid.NewGuid().ToString("N"), "", true, darkload_auth_info.ClientType.Google, "", "", m => auth = m);
            Assert.True(EngineLoop.RunUntil(() => auth != null, 5000));
            var res = Assert.IsType<ResAuthentication>(auth);

            client.StartGame("127.0.0.1", (ushort)res.listServer[0].nPort, res.nAuid, res.strAuthKey, false, m => login = m);
            Assert.True(EngineLoop.RunUntil(() => login != null, 5000));
            client.GetCharList(m => list = m);
            Assert.True(EngineLoop.RunUntil(() => list != null, 5000));
            Assert.Empty(Assert.IsType<quarotor.ResCharList>(list).listChar);

            // An unknown character number brings a ResError with WrongData to the same callback.
            client.SelectCharacter(12345, m => select = m);
            Assert.True(EngineLoop.RunUntil(() => select != null, 5000));
            Assert.Equal(NetError.WrongData, Assert.IsType<ResError>(select).eError);
            client.ClearClient();
        }

        [Fact]
        public void TablesLoadFromTheServedFilesAndReachTheirReaders()
        {
            Singleton<JsonLoader>.instance.StartLoader();
            Assert.True(EngineLoop.RunUntil(() => Singleton<AssetDownLoad>.instance.isLoad, 20000));
            Assert.Equal("Knight", Immortal<LowDataMgr>.instance.GetLocale(1000).title);
            Assert.Equal(5u, Immortal<LowDataMgr>.instance.GetConfigValue("ChatOpenLevel"));
        }
    }
}
