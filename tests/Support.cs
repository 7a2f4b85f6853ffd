using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Script.Serialization;
using Mono.Data.Sqlite;
using Xunit;

// The tests share one database file, which each test makes anew.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace jqMvcGrid.Tests
{
    /// <summary>
    /// Each test starts on its own database (App.config's NorthwindConnectionString), made from the
    /// schema and seed script that ships with the main code.
    /// </summary>
    public abstract class NorthwindTests
    {
        internal static readonly string SourceFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src"));

        protected NorthwindTests()
        {
            // Under Mono, System.Web takes the configuration over once it starts (a GridView's DataBind,
            // a route lookup), and it doesn't read App.config: each test starts on App.config again.
            typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null,
                Activator.CreateInstance(typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));

            string database = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Northwind.Tests.db");
            File.Delete(database);
            using (var connection = new SqliteConnection("Data Source=" + database))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(Path.Combine(SourceFolder, "App_Data/Northwind.sql"));
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The grid data of a JsonResult, or of what ToJqGridData returned, as the browser reads it.
        /// </summary>
        protected static Dictionary<string, object> GridJson(object result)
        {
            var serializer = new JavaScriptSerializer();
            object data = result is JsonResult ? ((JsonResult)result).Data : result;
            return serializer.Deserialize<Dictionary<string, object>>(serializer.Serialize(data));
        }

        protected static List<Dictionary<string, object>> Rows(Dictionary<string, object> json)
        {
            return ((ArrayList)json["rows"]).Cast<Dictionary<string, object>>().ToList();
        }

        protected static object[] Column(Dictionary<string, object> json, string name)
        {
            return Rows(json).Select(row => row[name]).ToArray();
        }

        /// <summary>
        /// Gives controller a request context whose response and server are the fakes below.
        /// </summary>
        protected static T WithContext<T>(T controller, FakeHttpContext context = null) where T : Controller
        {
            controller.ControllerContext = new ControllerContext(context ?? new FakeHttpContext("~/"), new RouteData(), controller);
            return controller;
        }
    }

    public class FakeHttpContext : HttpContextBase
    {
        private readonly FakeRequest request;
        private readonly FakeResponse response = new FakeResponse();

        public FakeHttpContext(string path)
        {
            request = new FakeRequest(path);
        }

        public override HttpRequestBase Request { get { return request; } }

        public override HttpResponseBase Response { get { return response; } }

        public override HttpServerUtilityBase Server { get { return new FakeServer(); } }

        public override IDictionary Items { get { return new Hashtable(); } }
    }

    public class FakeRequest : HttpRequestBase
    {
        private readonly string path;

        public FakeRequest(string path)
        {
            this.path = path;
        }

        public override string AppRelativeCurrentExecutionFilePath { get { return path; } }

        public override string PathInfo { get { return ""; } }
    }

    public class FakeResponse : HttpResponseBase
    {
        public readonly Dictionary<string, string> SentHeaders = new Dictionary<string, string>();
        public readonly StringWriter Written = new StringWriter();

        public override string ContentType { get; set; }

        public override string Charset { get; set; }

        public override void AddHeader(string name, string value) { SentHeaders[name] = value; }

        public override void Clear() { }

        public override void ClearContent() { }

        public override void Write(string s) { Written.Write(s); }

        public override void End() { }
    }

    public class FakeServer : HttpServerUtilityBase
    {
        public override string MapPath(string path)
        {
            return Path.Combine(NorthwindTests.SourceFolder, path.TrimStart('~', '/'));
        }
    }
}
