/*
 * Creates a fresh temporary data folder seeded with notices.json and softver.json, runs a
 * VendorServer on it from a background thread, and gives tests ways to rewrite the version list,
 * read the server's state over HTTP on localhost:8080, and reach non-public members by reflection.
 * xUnit builds one instance for the SysData collection, shares it with every test class in that
 * collection and runs those classes one after another, so the data files and static SysData values
 * a test changes carry over to the next test. Dispose stops the server when the collection ends.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CaltaRia.Tests
{
    /// <summary>
    /// Starts the vendor server's stand-in in this process on a data folder of the tests' own.
    /// </summary>
    public class VendorFixture : IDisposable
    {
        public readonly string DataDir = Path.Combine(Path.GetTempPath(), "vendor-test-data-" + Guid.NewGuid().ToString("N"));
        private readonly VendorServer server;

        public VendorFixture()
        {
            Directory.CreateDirectory(DataDir);
            // The first notice has empty content and the second reads n1, the order
            // NoticesAreShownInTurn depends on.
            File.WriteAllText(Path.Combine(DataDir, "notices.json"), "[{\"noticeContent\":\"\"},{\"noticeContent\":\"n1\"}]");
            SetVersions("[{\"softVer\":\"1.0.0.0\",\"desc\":\"d1\"}]");
            server = new VendorServer(DataDir);
            new Thread(server.Run) { IsBackground = true }.Start();
            Thread.Sleep(500);
        }

        public void SetVersions(string json)
        {
            File.WriteAllText(Path.Combine(DataDir, "softver.json"), json);
        }

        public JObject State()
        {
            return JObject.Parse(new System.Net.WebClient().DownloadString("http://localhost:8080/srcd/state"));
        }

        public void Dispose()
        {
            server.Stop();
        }

        /// <summary>
        /// Looks the method up by name alone, so a name with several overloads makes GetMethod
        /// throw AmbiguousMatchException.
        /// </summary>
        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }
    }

    [CollectionDefinition("SysData")]
    public class SysDataCollection : ICollectionFixture<VendorFixture>
    {
    }
}
