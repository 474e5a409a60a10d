/*
 * Reads an XML provider-chain configuration once, at construction, into named transformer chains,
 * sources keyed by type, one aggregator spec and a list of global chain ids, and later builds
 * layered Provider objects from them on request. Each build step loads a factory class by name,
 * merges the spec's parameters with the caller's and asks the factory for a source, aggregator or
 * transformer. buildTransformerChain then stacks transformers around that provider. Sources from
 * buildSourceChain fit the Source array that buildAggregatorChain takes, and
 * buildGlobalTransformerChain wraps any provider in the global chains. The build methods only read
 * the fields that readConfig sets.
 */
using System;
using com.obrotro.wing.core;
using com.obrotro.wing.config;
namespace com.obrotro.wing.facadesupport
{
	public sealed partial class ProviderChainBuilder
	{
		/// <summary>
		/// A malformed document makes construction fail, with an IOException from readConfig or
		/// from one of the spec constructors, so a built instance has all four configuration fields
		/// set.
		/// </summary>
		public ProviderChainBuilder(java.io.InputStream config) : base()
		{
			this.readConfig(config);
		}
		
		//===========================================
		// Begin Class ProviderChainBuilder
		//===========================================
		
		public Provider buildGlobalTransformerChain(StaticEnvironmentAdaptor env, GlobalConfiguration globalConfig, Provider prov, java.util.Map @params) //throws ConfigurationException
		{
			// With no GlobalTransformers element the id list is empty, so prov comes back
			// unchanged.
			return this.buildTransformerChain(env, globalConfig, this.globalTransformerChains, prov, @params);
		}
		
		//--------------------------------------------
		public Source buildSourceChain(StaticEnvironmentAdaptor env, GlobalConfiguration globalConfig, System.String sourceType, java.util.Map @params) //throws ConfigurationException
		{
			// Sources are keyed by sourceType, so a type with no Source element in the
			// configuration cannot be built.
			SourceSpec spec = (SourceSpec) this.sources.get(sourceType);
			if (spec == null)
			{
				throw new ConfigurationException("No Source configured for source type " + sourceType);
			}
			// A null factory is refused the same way buildTransformer refuses one.
			SourceFactory factory = (SourceFactory) this.createFactory(spec.getFactoryClass());
			if (factory == null)
			{
				throw new java.lang.RuntimeException("Source Factory " + spec.getFactoryClass() + " could not be instantiated.");
			}
			// Same merge as buildTransformer: the caller's value wins on a duplicate key, and the
			// spec's map is left unchanged.
			java.util.HashMap configParams = new java.util.HashMap();
			configParams.putAll(spec.getParams());
			configParams.putAll(@params);
			Source source = factory.createSource(env, globalConfig, configParams);
			// The transformers get the call-time params, merged with their own spec's params, not
			// the source's.
			Provider result = this.buildTransformerChain(env, globalConfig, spec.getTransformerChainIds(), source, @params);
			// Callers gather the chains into a Source array for the aggregator, so the outermost
			// provider has to be a Source too. With no chains that is the source itself; a
			// transformer that wraps a source must also implement Source.
			if (!(result is Source))
			{
				throw new ConfigurationException("Transformer chain of source type " + sourceType + " does not give a Source");
			}
			return (Source) result;
		}
		
		//--------------------------------------------
		public Provider buildAggregatorChain(StaticEnvironmentAdaptor env, GlobalConfiguration globalConfig, Source[] sources, java.util.Map @params) //throws ConfigurationException
		{
			// The aggregator spec is never null here: the constructor fails when the Aggregator
			// element is missing or has no factory.
			AggregatorFactory factory = (AggregatorFactory) this.createFactory(this.aggregatorSpec.getFactoryClass());
			if (factory == null)
			{
				throw new java.lang.RuntimeException("Aggregator Factory " + this.aggregatorSpec.getFactoryClass() + " could not be instantiated.");
			}
			java.util.HashMap configParams = new java.util.HashMap();
			configParams.putAll(this.aggregatorSpec.getParams());
			configParams.putAll(@params);
			Provider aggregator = factory.createAggregator(env, sources, globalConfig, configParams);
			// Unlike buildSourceChain, the result is not type-checked, so whatever provider ends
			// the aggregator's chains is returned.
			return this.buildTransformerChain(env, globalConfig, this.aggregatorSpec.getTransformerChainIds(), aggregator, @params);
		}
		
		//--------------------------------------------
		private Transformer buildTransformer(StaticEnvironmentAdaptor env, GlobalConfiguration globalConfig, TransformerSpec spec, Provider toWrap, java.util.Map @params) //throws ConfigurationException
		{
			// A class that loads but is not a TransformerFactory makes this cast throw an
			// InvalidCastException instead of the RuntimeException below; the same holds for the
			// other build methods.
			TransformerFactory factory = (TransformerFactory) this.createFactory(spec.getFactoryClass());
			if (factory == null)
			{
				throw new java.lang.RuntimeException("Transformer Factory " + spec.getFactoryClass() + " could not be instantiated.");
			}
			// For example, spec params {level=1, mode=a} and call params {mode=b} give {level=1,
			// mode=b}. HashMap.putAll throws on a null map, so every public build method needs a
			// non-null params map, which may be empty.
			java.util.HashMap configParams = new java.util.HashMap();
			configParams.putAll(spec.getParams());
			configParams.putAll(@params);
			Transformer result = factory.createTransformer(env, toWrap, globalConfig, configParams);
			return result;
		}
		
		//--------------------------------------------
		private Provider buildTransformerChain(StaticEnvironmentAdaptor env, GlobalConfiguration globalConfig, System.String[] chainIds, Provider toWrap, java.util.Map @params) //throws ConfigurationException
		{
			// Chains are applied in the order given, and within a chain each transformer wraps
			// the provider built so far, so the last transformer of the last chain is outermost.
			// No ids gives toWrap back unchanged.
			Provider result = toWrap;
			// Chains are looked up and factories loaded on every call, so each build gets new
			// transformer instances, and an id listed twice is applied twice. For example, ids [a,
			// b] with a = [T1, T2] and b = [T3] give T3(T2(T1(toWrap))).
			for (int i = 0; i < chainIds.Length; i++)
			{
				TransformerSpec[] specs = (TransformerSpec[]) this.transformerChains.get(chainIds[i]);
				if (specs == null)
				{
					throw new ConfigurationException("Unknown TransformerChain id " + chainIds[i]);
				}
				for (int j = 0; j < specs.Length; j++)
				{
					result = this.buildTransformer(env, globalConfig, specs[j], result, @params);
				}
			}
			return result;
		}
		
		//--------------------------------------------
		private System.Object createFactory(System.String name)
		{
			// Returns null for a null name or when the class cannot be found, instantiated or
			// accessed. Those three exceptions are caught here, and each caller turns the null
			// into a RuntimeException naming the class. A new factory is created on every call;
			// none are cached.
			System.Object result = null;
			if (name != null)
			{
				try
				{
					result = com.obrotro.wing.platform.Platform.loadClass(name).newInstance();
				}
				catch (java.lang.ClassNotFoundException)
				{
				}
				catch (java.lang.InstantiationException)
				{
				}
				catch (java.lang.IllegalAccessException)
				{
				}
			}
			return result;
		}
		
		//--------------------------------------------
		
		// primary configuration
		//throws java.io.IOException
		private void readConfig(java.io.InputStream stream)
		{
			// The marshaller parses the stream into a message object; any other root type, or a
			// null result, fails the check below.
			com.obrotro.xml.WINGProviderChainConfig.WINGProviderChainConfigMarshaller marshall = new com.obrotro.xml.WINGProviderChainConfig.WINGProviderChainConfigMarshaller();
			com.obrotro.xml.rt.XmlMessage msg = marshall.MessageDataReceived(stream);
			if (!(msg is com.obrotro.xml.WINGProviderChainConfig.ProviderChainGroup))
			{
				throw new java.io.IOException("Configuration is invalid (not a ProviderChainGroup)");
			}
			com.obrotro.xml.WINGProviderChainConfig.ProviderChainGroup xmlBean = (com.obrotro.xml.WINGProviderChainConfig.ProviderChainGroup)msg;
			// No reference is cross-checked while reading, so a Source, Aggregator or
			// GlobalTransformers entry may name a chain id that only fails later, in
			// buildTransformerChain.
			this.transformerChains = readTransformerChains(xmlBean.TransformerChain);
			this.sources = readSources(xmlBean.Source);
			// Only one aggregator is read, and its factory name is checked here rather than at
			// build time.
			this.aggregatorSpec = new AggregatorSpec(xmlBean.Aggregator);
			// A missing GlobalTransformers element or ref list becomes an empty array, so
			// buildTransformerChain can loop over it without a null check.
			if (xmlBean.GlobalTransformers != null && xmlBean.GlobalTransformers.TransformerChainRef != null)
			{
				this.globalTransformerChains = xmlBean.GlobalTransformers.TransformerChainRef;
			}
			else
			{
				this.globalTransformerChains = new System.String[0];
			}
		}
		
		//--------------------------------------------
		//throws java.io.IOException
		private static java.util.Map readSources(com.obrotro.xml.WINGProviderChainConfig.Source[] xmlSources)
		{
			java.util.Map result = null;
			
			if (xmlSources == null || xmlSources.Length == 0)
			{
				// With no sources the map is empty, and every buildSourceChain call then throws a
				// ConfigurationException.
				result = new java.util.HashMap(0);
			}
			else
			{
				result = new java.util.HashMap(xmlSources.Length);
				for (int i = 0; i < xmlSources.Length; i++)
				{
					SourceSpec src = new SourceSpec(xmlSources[i]);
					// Sources sharing a sourceType collapse to the last one read, because put
					// replaces the earlier entry.
					result.put(src.getSourceType(), src);
				}
			}
			return result;
		}
		
		//--------------------------------------------
		//throws java.io.IOException
		private static java.util.Map readTransformerChains(com.obrotro.xml.WINGProviderChainConfig.TransformerChain[] xmlChains)
		{
			java.util.Map result = null;
			
			if (xmlChains == null || xmlChains.Length == 0)
			{
				result = new java.util.HashMap(0);
			}
			else
			{
				result = new java.util.HashMap(xmlChains.Length);
				for (int i = 0; i < xmlChains.Length; i++)
				{
					System.String id = xmlChains[i].id;
					// Chains are found only by id, so an id is required here.
					if (id == null || id.Length == 0)
					{
						throw new java.io.IOException("TransformerChain with no / empty id");
					}
					TransformerSpec[] specs = null;
					if (xmlChains[i].Transformer != null && xmlChains[i].Transformer.Length > 0)
					{
						specs = new TransformerSpec[xmlChains[i].Transformer.Length];
						for (int j = 0; j < xmlChains[i].Transformer.Length; j++)
						{
							specs[j] = new TransformerSpec(xmlChains[i].Transformer[j]);
						}
					}
					else
					{
						// A chain with no Transformer elements becomes an empty array, so
						// referencing it wraps nothing and passes the provider through.
						specs = new TransformerSpec[0];
					}
					// When ids repeat, the last chain read is kept.
					result.put(id, specs);
				}
			}
			return result;
		}
		
		//--------------------------------------------
		private static java.util.Map readParameters(com.obrotro.xml.WINGProviderChainConfig.Parameter[] xmlParams)
		{
			java.util.Map result = null;
			
			if (xmlParams == null || xmlParams.Length == 0)
			{
				result = new java.util.HashMap(0);
			}
			else
			{
				result = new java.util.HashMap(xmlParams.Length);
				for (int i = 0; i < xmlParams.Length; i++)
				{
					// A repeated name keeps its last value. A missing list gives an empty map
					// rather than null, which the putAll merges in the build methods need.
					result.put(xmlParams[i].name, xmlParams[i].Parameter);
				}
			}
			return result;
		}
		
		//--------------------------------------------
		//===========================================
		// End Class ProviderChainBuilder
		//===========================================
		
		//===========================================
		// Begin Class TransformerSpec
		//===========================================
		
		private class TransformerSpec
		{
			/// <summary>
			/// Runs inside readConfig, so a missing or empty factory name stops the whole builder's
			/// construction with an IOException.
			/// </summary>
			public TransformerSpec(com.obrotro.xml.WINGProviderChainConfig.Transformer xmlSpec) : base()
			{
				this.factoryClass = xmlSpec.factory;
				if (this.factoryClass == null || this.factoryClass.Length == 0)
				{
					throw new java.io.IOException("Transformer with no / empty factory name");
				}
				this.@params = ProviderChainBuilder.readParameters(xmlSpec.Parameter);
			}
			
			public System.String getFactoryClass()
			{
				return this.factoryClass;
			}
			
			public java.util.Map getParams()
			{
				return this.@params;
			}
			
			private System.String factoryClass;
			private java.util.Map @params;
		}
		//===========================================
		// End Class TransformerSpec
		//===========================================
		
		//===========================================
		// Begin Class SourceSpec
		//===========================================
		
		private class SourceSpec
		{
			//throws java.io.IOException
			public SourceSpec(com.obrotro.xml.WINGProviderChainConfig.Source xmlSpec) : base()
			{
				this.sourceType = xmlSpec.sourceType;
				// sourceType is the key in the sources map, so it must be non-empty.
				if (this.sourceType == null || this.sourceType.Length == 0)
				{
					throw new java.io.IOException("Source with no / empty sourceType");
				}
				this.factoryClass = xmlSpec.factory;
				if (this.factoryClass == null || this.factoryClass.Length == 0)
				{
					throw new java.io.IOException("Transformer with no / empty factory class name");
				}
				this.@params = ProviderChainBuilder.readParameters(xmlSpec.Parameter);
				// A missing ref list becomes an empty array, so the source is returned unwrapped
				// unless chains are named.
				this.transformerChainIds = ((xmlSpec.TransformerChainRef == null)?new System.String[0]:xmlSpec.TransformerChainRef);
			}
			
			public System.String getSourceType()
			{
				return this.sourceType;
			}
			
			public System.String getFactoryClass()
			{
				return this.factoryClass;
			}
			
			public java.util.Map getParams()
			{
				return this.@params;
			}
			
			public System.String[] getTransformerChainIds()
			{
				return this.transformerChainIds;
			}
			
			private System.String sourceType;
			private System.String factoryClass;
			private java.util.Map @params;
			private System.String[] transformerChainIds;
		}
		//===========================================
		// End Class SourceSpec
		//===========================================
		//===========================================
		// Begin Class AggregatorSpec
		//===========================================
		
		private class AggregatorSpec
		{
			//throws java.io.IOException
			public AggregatorSpec(com.obrotro.xml.WINGProviderChainConfig.Aggregator xmlSpec) : base()
			{
				// Same checks as SourceSpec apart from sourceType, which the single aggregator has
				// no use for.
				this.factoryClass = xmlSpec.factory;
				if (this.factoryClass == null || this.factoryClass.Length == 0)
				{
					throw new java.io.IOException("Transformer with no / empty factory class name");
				}
				this.@params = ProviderChainBuilder.readParameters(xmlSpec.Parameter);
				this.transformerChainIds = ((xmlSpec.TransformerChainRef == null)?new System.String[0]:xmlSpec.TransformerChainRef);
			}
			
			public System.String getFactoryClass()
			{
				return this.factoryClass;
			}
			
			public java.util.Map getParams()
			{
				return this.@params;
			}
			
			public System.String[] getTransformerChainIds()
			{
				return this.transformerChainIds;
			}
			
			private System.String factoryClass;
			private java.util.Map @params;
			private System.String[] transformerChainIds;
		}
		//===========================================
		// End Class AggregatorSpec
		//===========================================
		
		private java.util.Map transformerChains;
		/// <summary>
		/// Maps sourceType to SourceSpec; filled once by readConfig and only read afterwards.
		/// </summary>
		private java.util.Map sources;
		/// <summary>
		/// Holds the single aggregator's factory name, its params and its chain ids.
		/// </summary>
		private AggregatorSpec aggregatorSpec;
		/// <summary>
		/// Chain ids applied by buildGlobalTransformerChain; never null after readConfig.
		/// </summary>
		private System.String[] globalTransformerChains;
	} // end of class ProviderChainBuilder
} // end of namespace com.obrotro.wing.facadesupport
