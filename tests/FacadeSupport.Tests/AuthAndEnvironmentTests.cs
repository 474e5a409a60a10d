/*
 * These tests cover two facade helpers. MultiFarmAuthModeInvoker runs a list of per-farm
 * token-check functors under a mode, and SynchronizedUserEnvironmentAdaptor wraps a user
 * environment. Each fake functor counts its calls and either returns a fixed validity or throws a
 * given source exception, so a test can check both the final answer and which farms were asked.
 * The fake environment keeps its five state maps in an array whose order matches the getter array
 * in the adaptor test.
 */
using com.obrotro.wing;
using com.obrotro.wing.facadesupport;
using com.obrotro.wing.types;
using Xunit;
using Fn = System.Func<com.obrotro.wing.AccessTokenValidity>;

namespace FacadeSupport.Tests
{
    public class AuthAndEnvironmentTests
    {
        private sealed class Farm : com.obrotro.wing.webpn.MPSFarm { }

        /// <summary>
        /// Invoke returns or throws whatever the supplied delegate does. Calls counts invocations,
        /// so a test can see where the invoker stopped.
        /// </summary>
        private sealed class Functor : MultiAuthFunctor
        {
            private readonly Fn answer;
            public int Calls;
            /// <summary>
            /// The two constructors reach the two base constructors, so the null-argument test can
            /// hit the farm form and the source form separately.
            /// </summary>
            public Functor(Fn answer, com.obrotro.wing.webpn.MPSFarm farm) : base(farm) { this.answer = answer; }
            public Functor(com.obrotro.wing.core.Source source) : base(source) { }
            public override AccessTokenValidity Invoke(com.obrotro.authentication.tokens.AccessToken token) { Calls++; return answer(); }
        }

        private static Functor Ok() => F(AccessTokenValidationResult.SUCCESS);
        private static Functor No() => F(AccessTokenValidationResult.FAILURE);
        /// <summary>
        /// Stands for an unreachable farm: the delegate throws the given exception from inside
        /// Invoke.
        /// </summary>
        private static Functor Down(SourceIOException e) => new Functor(() => throw e, new Farm());
        private static Functor F(AccessTokenValidationResult r) => new Functor(() => new AccessTokenValidity(r), new Farm());

        /// <summary>
        /// The token passed is null, and the fakes never read it.
        /// </summary>
        private static AccessTokenValidity Run(MultiFarmAuthMode mode, params Functor[] f) => new MultiFarmAuthModeInvoker(mode).Invoke(f, null);

        private sealed class Env : UserEnvironmentAdaptor
        {
            public java.util.HashMap[] Maps = System.Array.ConvertAll(new int[5], _ => new java.util.HashMap());
            public int Commits, Destroys;
            public java.util.Map getSessionCache() => Maps[0];
            public java.util.Map getSessionState() => Maps[1];
            public java.util.Map getClientSessionState() => Maps[2];
            public java.util.Map getUserState() => Maps[3];
            public java.util.Map getDeviceState() => Maps[4];
            public void commitState() => Commits++;
            public bool isCommitted() => Commits > 0;
            public void destroy() => Destroys++;
            public string getComponentDescription() => "env";
            public int getComponentVersionMajor() => 1;
            public int getComponentVersionMinor() => 0;
            public long getComponentRevision() => 0L;
            public string getComponentVendor() => "test";
            public Component[] getChildComponents() => new Component[0];
        }

        [Fact]
        public void AnyModeSkipsDownFarmsAndFailuresUntilSuccess()
        {
            // Trace: the unavailable farm, the failure and the I/O error are each asked once, the
            // first Ok succeeds, and the last Ok is never called, which gives counts 1,1,1,1,0.
            Functor[] f = { Down(new SourceUnavailableException("down")), No(), Down(new SourceIOException("io")), Ok(), Ok() };
            Assert.True(Run(MultiFarmAuthMode.ANY, f).getValidationResult().isSuccess());
            Assert.Equal(new[] { 1, 1, 1, 1, 0 }, System.Array.ConvertAll(f, x => x.Calls));
            // When one farm answered with a failure and the others were down, ANY returns that
            // failure instead of throwing.
            Assert.False(Run(MultiFarmAuthMode.ANY, No(), Down(new SourceUnavailableException("down"))).getValidationResult().isSuccess());
        }

        [Fact]
        public void AllModeSkipsDownFarmsAndStopsAtFirstAnswer()
        {
            Functor[] f = { Down(new SourceUnavailableException("down")), Down(new SourceIOException("io")), No(), Ok() };
            // ALL takes the failing No as the deciding answer, so the later Ok is skipped and the
            // result is a failure.
            Assert.False(Run(MultiFarmAuthMode.ALL, f).getValidationResult().isSuccess());
            Assert.Equal(new[] { 1, 1, 1, 0 }, System.Array.ConvertAll(f, x => x.Calls));
        }

        [Fact]
        public void FirstModeStopsAtFirstAnswerAndLetsFirstErrorOut()
        {
            Functor[] f = { No(), Ok() };
            Assert.False(Run(MultiFarmAuthMode.FIRST, f).getValidationResult().isSuccess());
            Assert.Equal(0, f[1].Calls);
            SourceUnavailableException down = new SourceUnavailableException("down");
            f = new[] { Down(down), Ok() };
            // In FIRST mode the first farm's exception comes out as the same object, not wrapped.
            Assert.Same(down, Assert.Throws<SourceUnavailableException>(() => Run(MultiFarmAuthMode.FIRST, f)));
            Assert.Equal(0, f[1].Calls);
        }

        [Fact]
        public void NoAnswerThrowsByFailureKindWithFirstFailureAsCause()
        {
            SourceUnavailableException d1 = new SourceUnavailableException("d1");
            // When every farm is down, the thrown type follows the failures. All unavailable gives
            // SourceUnavailableException, and a mix that includes a plain SourceIOException gives
            // SourceIOException. In both cases the cause is the first failure, d1.
            SourceIOException e = Assert.Throws<SourceUnavailableException>(() => Run(MultiFarmAuthMode.ANY, Down(d1), Down(new SourceUnavailableException("d2"))));
            Assert.Same(d1, e.InnerException);
            e = Assert.Throws<SourceIOException>(() => Run(MultiFarmAuthMode.ALL, Down(d1), Down(new SourceIOException("io"))));
            Assert.Same(d1, e.InnerException);
            // An empty functor list is treated as no farm reachable: SourceUnavailableException
            // with no cause.
            Assert.Null(Assert.Throws<SourceUnavailableException>(() => Run(MultiFarmAuthMode.ANY)).InnerException);
        }

        [Fact]
        public void NullModeSourceOrFarmIsRefused()
        {
            Assert.Throws<java.lang.IllegalArgumentException>(() => new MultiFarmAuthModeInvoker(null));
            Assert.Throws<java.lang.IllegalArgumentException>(() => new Functor((com.obrotro.wing.core.Source) null));
            Assert.Throws<java.lang.IllegalArgumentException>(() => new Functor(null, null));
        }

        [Fact]
        public void SynchronizedAdaptorWrapsEachStateOnceAndPassesCallsOn()
        {
            Env env = new Env();
            SynchronizedUserEnvironmentAdaptor s = new SynchronizedUserEnvironmentAdaptor(env);
            System.Func<java.util.Map>[] getters = { s.getSessionCache, s.getSessionState, s.getClientSessionState, s.getUserState, s.getDeviceState };
            for (int i = 0; i < getters.Length; i++)
            {
                // Each wrapper differs from the raw map but is handed out again on the next call,
                // and a put through it lands in the underlying map.
                java.util.Map m = getters[i]();
                Assert.NotSame(env.Maps[i], m);
                Assert.Same(m, getters[i]());
                m.put("k", i);
                Assert.Equal(i, env.Maps[i].get("k"));
            }
            Assert.False(s.isCommitted());
            s.commitState();
            Assert.True(s.isCommitted());
            s.destroy();
            Assert.Equal(1, env.Destroys);
            // The wrapped environment is reported as the only child component.
            Assert.Same(env, Assert.Single(s.getChildComponents()));
            Assert.Throws<java.lang.IllegalArgumentException>(() => new SynchronizedUserEnvironmentAdaptor(null));
        }
    }
}
