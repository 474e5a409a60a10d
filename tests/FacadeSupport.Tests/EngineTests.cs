/*
 * These tests build provider engines from ProviderChainGroup XML over two stub farms. They check
 * how chains wrap one another, which parameters each transformer receives, how bad configuration
 * fails, and what the Support query builders and getCoreResource return. The static constructor
 * publishes fixed resources to the stub farms F1 and F2 once for the whole class. Engine is a
 * shared engine over both farms with no transformer chains. RecT transformers append to the shared
 * static Visits list, so a test that reads it clears it just before the query it checks.
 */
using System.Collections.Generic;
using com.obrotro.wing;
using com.obrotro.wing.config;
using com.obrotro.wing.core;
using com.obrotro.wing.facadesupport;
using com.obrotro.wing.types;
using stubs.farm;
using Xunit;

namespace FacadeSupport.Tests
{
    public class EngineTests
    {
        const string F1 = "EngineTestsQ1", F2 = "EngineTestsQ2";
        /// <summary>
        /// Names the nested RecFactory in the chain XML, with a $ between the outer and the nested
        /// class.
        /// </summary>
        const string Rec = "FacadeSupport.Tests.EngineTests$RecFactory";
        const string Agg = "<Aggregator factory='com.obrotro.wing.core.SequentialAggregatorFactory'/>";
        /// <summary>
        /// Plain marker objects, so tests can check by identity that the proxy and routing policies
        /// reach the transformers.
        /// </summary>
        static readonly object Proxy = new object(), Routing = new object();
        static readonly List<string> Visits = new List<string>();

        /// <summary>
        /// Within a farm, results come back in publish order, and F1's results come before F2's.
        /// Entries published with a null path get no display path or name, which is how f1.hidden
        /// and the session entries stay out of visible queries.
        /// </summary>
        static EngineTests()
        {
            Pub(F1, "f1.folder", "Obrotro.Folder", "", "Office");
            Pub(F1, "f1.word", "Obrotro.MPS.Application", "Office", "Word").set("Obrotro.IdAtSource", "word");
            Pub(F1, "f1.tool", "Obrotro.MPS.Application", "Office\\Tools", "Tool");
            Pub(F1, "f1.readme", "Obrotro.MPS.Document", "Office", "Readme");
            Pub(F1, "f1.desk", "Obrotro.MPS.Desktop", "Office", "Desk");
            Pub(F1, "f1.sub", "Obrotro.Folder", "Office", "Tools");
            Pub(F1, "f1.hidden", "Obrotro.MPS.Application", null, null).set("Obrotro.IdAtSource", "hidden");
            Pub(F1, "f1.cur", "Obrotro.MPS.CurrentSessions", null, null);
            Pub(F1, "f1.disc", "Obrotro.MPS.Session", null, null).set("Obrotro.MPS.SessionState", "Disconnected");
            Pub(F1, "f1.act", "Obrotro.MPS.Session", null, null).set("Obrotro.MPS.SessionState", "Active");
            Pub(F2, "f2.word", "Obrotro.MPS.Application", "Office", "Word").set("Obrotro.IdAtSource", "word");
            // f2.off is disabled, yet it still shows in folder and visible queries; only
            // getCoreResource rejects it.
            Pub(F2, "f2.off", "Obrotro.MPS.Application", "", "Off").set("Obrotro.IdAtSource", "off").set("Obrotro.Enabled", "false");
            Pub(F2, "f2.sess", "Obrotro.MPS.Session", null, null);
            Pub(F2, "f2.office", "Obrotro.Folder", "", "Office");
        }

        static FarmResource Pub(string farm, string id, string type, string path, string name)
        {
            FarmResource r = new FarmResource().set("Obrotro.Id", id).set("Obrotro.ResourceType", type).set("Obrotro.NameOfSource", farm);
            if (path != null)
            {
                r.set("Obrotro.DisplayPath", path).set("Obrotro.DisplayName", name);
            }
            Farms.publish(farm, r);
            return r;
        }

        class Text : java.io.InputStream
        {
            readonly byte[] b;
            int i;
            public Text(string s) { b = System.Text.Encoding.UTF8.GetBytes(s); }
            /// <summary>
            /// Gives one UTF-8 byte per call and -1 at the end, so the builder reads the whole XML.
            /// </summary>
            public override int read() { return i < b.Length ? b[i++] : -1; }
        }

        public class RecFactory : TransformerFactory
        {
            public Transformer createTransformer(StaticEnvironmentAdaptor env, Provider toWrap, GlobalConfiguration g, java.util.Map p)
            {
                // A "bare" parameter yields a transformer that is not a Source, which is used to
                // test refusal of a non-source chain. Otherwise a RecT wraps the provider it was
                // given.
                return p.get("bare") != null ? (Transformer) new Bare() : new RecT { Inner = toWrap, Params = p };
            }
        }

        /// <summary>Logs its tag (and farm) on every query, then asks the provider it wraps.</summary>
        public class RecT : Transformer, Source
        {
            public Provider Inner;
            public java.util.Map Params;
            public QueryResult findResources(Query q, Context c)
            {
                // Source chains receive an MPSFarmConfig parameter, so their visits read tag@farm;
                // the aggregator and global chains log the tag alone.
                MPSFarmConfig farm = (MPSFarmConfig) Params.get("MPSFarmConfig");
                Visits.Add(Params.get("tag") + (farm == null ? "" : "@" + farm.getFarmName()));
                return Inner.findResources(q, c);
            }
        }

        public class Bare : Transformer
        {
            public QueryResult findResources(Query q, Context c) { return null; }
        }

        static string Chain(string id, params string[] tags)
        {
            string s = "<TransformerChain id='" + id + "'>";
            foreach (string t in tags)
            {
                // The tag "bad" names a factory class that does not exist, and the tag "bare" adds
                // the parameter that makes RecFactory return Bare.
                s += "<Transformer factory='" + (t == "bad" ? "No.Such" : Rec) + "'><Parameter name='tag'>" + t + "</Parameter>"
                    + (t == "bare" ? "<Parameter name='bare'>x</Parameter>" : "") + "</Transformer>";
            }
            return s + "</TransformerChain>";
        }

        static string Cfg(string body, string srcFactory = "stubs.farm.FarmSourceFactory", string refs = "", string agg = Agg)
        {
            // The body (chains and global refs) comes first, then one MPSFarm Source holding its
            // chain refs, then the aggregator.
            return "<ProviderChainGroup>" + body + "<Source sourceType='MPSFarm' factory='" + srcFactory + "'>" + refs + "</Source>" + agg + "</ProviderChainGroup>";
        }

        static java.util.HashMap Map(string key)
        {
            java.util.HashMap m = new java.util.HashMap();
            m.put(key, key);
            return m;
        }

        static Support.BuildEngineRetVal Build(string xml, params string[] farms)
        {
            java.util.ArrayList list = new java.util.ArrayList();
            foreach (string f in farms)
            {
                // One MPSFarmConfig per farm name, in the given order; the built engine has one
                // source per entry.
                list.add(new MPSFarmConfig(f));
            }
            Configuration config = new Configuration(list, new GlobalConfiguration(), Proxy, Routing);
            // The aggregator, source and global parameter maps each hold one key equal to its
            // value ("ap", "sp", "gp"), so a test can tell which map reached which transformer.
            return Support.buildEngine(config, null, new ProviderChainBuilder(new Text(xml)), Map("ap"), Map("sp"), Map("gp"));
        }

        static readonly Provider Engine = Build(Cfg(""), F1, F2).engine;

        static string Find(Query q)
        {
            List<string> ids = new List<string>();
            foreach (Resource r in Engine.findResources(q, null).getResources())
            {
                // Each result is reduced to its first Obrotro.Id value, and the ids are joined
                // with commas in result order; no results give an empty string.
                ids.Add(r.getAttributeStringValues("Obrotro.Id")[0]);
            }
            return string.Join(",", ids);
        }

        [Fact]
        public void BuildEngineWrapsSourceAggregatorAndGlobalChainsInConfigOrder()
        {
            // The expected Visits show that later-listed entries wrap earlier ones. The global
            // refs g2,g1 make g1 outermost, then g2, then the aggregator chain a. The aggregator
            // asks F1's stack before F2's, and each stack runs s2, then s1b, then s1a, the reverse
            // of their listed order.
            string xml = Cfg(Chain("s1", "s1a", "s1b") + Chain("s2", "s2") + Chain("a", "a") + Chain("g1", "g1") + Chain("g2", "g2")
                + "<GlobalTransformers><TransformerChainRef>g2</TransformerChainRef><TransformerChainRef>g1</TransformerChainRef></GlobalTransformers>",
                refs: "<TransformerChainRef>s1</TransformerChainRef><TransformerChainRef>s2</TransformerChainRef>",
                agg: "<Aggregator factory='com.obrotro.wing.core.SequentialAggregatorFactory'><TransformerChainRef>a</TransformerChainRef></Aggregator>");
            Support.BuildEngineRetVal built = Build(xml, F1, F2);
            // Cleared after building, so the list holds only this query's visits, whatever other
            // tests added before.
            Visits.Clear();
            QueryResult result = built.engine.findResources(Support.buildResourceIdQuery("f2.word"), null);
            Assert.Equal("g1,g2,a,s2@" + F1 + ",s1b@" + F1 + ",s1a@" + F1 + ",s2@" + F2 + ",s1b@" + F2 + ",s1a@" + F2, string.Join(",", Visits));
            Assert.Equal("f2.word", result.getResources()[0].getAttributeStringValues("Obrotro.Id")[0]);
            Assert.Same(QueryStatus.FULL, result.getStatus());

            // Each source chain gets its own farm config, the policies and the source params; the
            // aggregator and global chains get theirs.
            Assert.Equal(2, built.sources.Length);
            java.util.Map s = ((RecT) built.sources[1]).Params;
            Assert.Equal(F2, ((MPSFarmConfig) s.get("MPSFarmConfig")).getFarmName());
            Assert.Same(Proxy, s.get("ClientProxyPolicy"));
            Assert.Same(Routing, s.get("ConnectionRoutingPolicy"));
            Assert.Equal("sp", s.get("sp"));
            // built.engine is the outermost global transformer g1. Two Inner steps down, past g2,
            // lies the aggregator chain's a.
            RecT g1 = (RecT) built.engine, a = (RecT) ((RecT) g1.Inner).Inner;
            Assert.Equal("gp", g1.Params.get("gp"));
            Assert.Same(Routing, g1.Params.get("ConnectionRoutingPolicy"));
            Assert.Equal("ap", a.Params.get("ap"));
            // The aggregator chain is not tied to one farm, so it gets no MPSFarmConfig.
            Assert.Null(a.Params.get("MPSFarmConfig"));
        }

        [Fact]
        public void ProviderChainBuilderRefusesBadConfigWithIOException()
        {
            string src = "<Source sourceType='MPSFarm' factory='x'/>" + Agg;
            // In order: wrong root element, unclosed root, chain without an id, transformer
            // without a factory, Source without a factory, Source without a sourceType. Each is
            // rejected while the constructor reads the stream.
            string[] bad =
            {
                "<Other>" + src + "</Other>",
                "<ProviderChainGroup>" + src,
                "<ProviderChainGroup><TransformerChain><Transformer factory='x'/></TransformerChain>" + src + "</ProviderChainGroup>",
                "<ProviderChainGroup><TransformerChain id='c'><Transformer/></TransformerChain>" + src + "</ProviderChainGroup>",
                "<ProviderChainGroup><Source sourceType='MPSFarm'/>" + Agg + "</ProviderChainGroup>",
                "<ProviderChainGroup><Source factory='x'/>" + Agg + "</ProviderChainGroup>",
            };
            foreach (string xml in bad)
            {
                Assert.Throws<java.io.IOException>(() => new ProviderChainBuilder(new Text(xml)));
            }
        }

        [Fact]
        public void BuildEngineRefusesUnknownSourceTypeOrChainAndNonSourceChain()
        {
            // Each of these parses, but buildEngine rejects it: an unknown sourceType, a ref to an
            // undefined chain, or a source chain whose top transformer, Bare, is not a Source.
            Assert.Throws<ConfigurationException>(() => Build(Cfg("").Replace("'MPSFarm'", "'Other'"), F1));
            Assert.Throws<ConfigurationException>(() => Build(Cfg("", refs: "<TransformerChainRef>nope</TransformerChainRef>"), F1));
            Assert.Throws<ConfigurationException>(() => Build(Cfg(Chain("c", "bare"), refs: "<TransformerChainRef>c</TransformerChainRef>"), F1));
        }

        [Fact]
        public void FactoriesThatCannotBeMadeThrowRuntimeExceptionAndOneFarmNeedsNoAggregator()
        {
            // Factory classes that are missing or cannot be made fail at build time with
            // RuntimeException rather than ConfigurationException.
            Assert.Throws<java.lang.RuntimeException>(() => Build(Cfg(Chain("c", "bad"), refs: "<TransformerChainRef>c</TransformerChainRef>"), F1));
            Assert.Throws<java.lang.RuntimeException>(() => Build(Cfg("", srcFactory: "com.obrotro.wing.core.SourceFactory"), F1));
            // With two farms the missing aggregator factory is fatal. With one farm no aggregator
            // is made, and the engine is that farm's source itself.
            string noAgg = Cfg("", agg: "<Aggregator factory='No.Such'/>");
            Assert.Throws<java.lang.RuntimeException>(() => Build(noAgg, F1, F2));
            Support.BuildEngineRetVal one = Build(noAgg, F1);
            Assert.Same(one.sources[0], one.engine);
            Assert.Single(one.engine.findResources(Support.buildResourceIdQuery("f1.word"), null).getResources());
        }

        [Fact]
        public void QueryBuildersFindExactlyTheResourcesTheyDescribe()
        {
            Assert.Equal("f2.word", Find(Support.buildNameAndFarmQuery("word", F2)));
            // Without a farm, the name matches in both farms with F1 first. f1.hidden has no
            // display path and is not found by name.
            Assert.Equal("f1.word,f2.word", Find(Support.buildNameAndFarmQuery("word", null)));
            Assert.Equal("", Find(Support.buildNameAndFarmQuery("hidden", F1)));
            Assert.Equal("f1.folder,f2.office", Find(Support.buildFolderQuery("", "Office")));
            Assert.Equal("f1.sub", Find(Support.buildFolderQuery("Office", "Tools")));
            // Folder content matches the exact display path only: f1.tool under Office\Tools is
            // left out, while the subfolder f1.sub is included.
            Assert.Equal("f1.word,f1.readme,f1.desk,f1.sub,f2.word", Find(Support.buildFolderContentQuery("Office")));
            Assert.Equal("f1.folder,f2.off,f2.office", Find(Support.buildFolderContentQuery("")));
            // The type flags filter by position. The second and third keep applications and
            // desktops, the first and fourth keep the document and the folder, and all false keeps
            // nothing.
            Assert.Equal("f1.word,f1.desk,f2.word", Find(Support.buildFolderContentQuery("Office", new FolderResourceTypeFlags(false, true, true, false))));
            Assert.Equal("f1.readme,f1.sub", Find(Support.buildFolderContentQuery("Office", new FolderResourceTypeFlags(true, false, false, true))));
            Assert.Equal("", Find(Support.buildFolderContentQuery("Office", new FolderResourceTypeFlags(false, false, false, false))));
            // An id query finds a session even though it has no display path.
            Assert.Equal("f1.act", Find(Support.buildResourceIdQuery("f1.act")));
            // Visible resources are those with a display path, the disabled f2.off included;
            // hidden apps and sessions are left out.
            Assert.Equal("f1.folder,f1.word,f1.tool,f1.readme,f1.desk,f1.sub,f2.word,f2.off,f2.office", Find(Support.buildAllVisibleResourcesQuery()));
            Assert.Equal("f1.cur", Find(Support.buildSessionControlQuery()));
            // With true, sessions in any state match, even f2.sess with no state set; with false,
            // only the disconnected session remains.
            Assert.Equal("f1.disc,f1.act,f2.sess", Find(Support.buildReconnectableSessionsQuery(true)));
            Assert.Equal("f1.disc", Find(Support.buildReconnectableSessionsQuery(false)));
        }

        [Fact]
        public void GetCoreResourceGivesFirstEnabledMatchElseNoSuchResource()
        {
            // The one-name form looks up by id. The name-and-farm form with a null farm returns
            // the F1 match first.
            Assert.Equal(new[] { "f1.disc" }, Support.getCoreResource("f1.disc", Engine, null).getAttributeStringValues("Obrotro.Id"));
            Assert.Equal(new[] { "f1.word" }, Support.getCoreResource("word", null, Engine, null).getAttributeStringValues("Obrotro.Id"));
            Assert.Equal(new[] { "f2.word" }, Support.getCoreResource("word", F2, Engine, null).getAttributeStringValues("Obrotro.Id"));
            Assert.Equal("nope", Assert.Throws<NoSuchResourceException>(() => Support.getCoreResource("nope", Engine, null)).getResource());
            // f2.off exists but is disabled, so it is reported as missing, with its name in the
            // exception.
            Assert.Equal("off", Assert.Throws<NoSuchResourceException>(() => Support.getCoreResource("off", F2, Engine, null)).getResource());
        }
    }
}
