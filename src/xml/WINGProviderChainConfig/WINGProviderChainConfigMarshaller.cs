/*
 * Turns a provider chain configuration read from a java.io.InputStream into a ProviderChainGroup
 * object tree. MessageDataReceived buffers the whole stream, loads it as an XmlDocument, checks
 * the root and then fills each field through the read helpers. Those helpers all find child
 * elements with children, child and texts, and read attributes with attribute. An absent element
 * or attribute leaves its field null rather than empty, and repeated elements become arrays in
 * document order. The helpers are static and the class keeps no state, so one instance may parse
 * any number of documents one after another.
 */
namespace com.obrotro.xml.WINGProviderChainConfig
{
    /// <summary>
    /// Parses a provider chain configuration document into a ProviderChainGroup. Elements and
    /// attributes are matched by local name; unknown ones are ignored.
    /// </summary>
    public class WINGProviderChainConfigMarshaller
    {
        public WINGProviderChainConfigMarshaller()
        {
        }

        /// <summary>
        /// Reads the stream to its end and parses it. Gives the ProviderChainGroup, or null when the
        /// root element is another one.
        /// </summary>
        /// <exception cref="java.io.IOException">when the text is not well-formed XML.</exception>
        public com.obrotro.xml.rt.XmlMessage MessageDataReceived(java.io.InputStream stream)
        {
            System.IO.MemoryStream bytes = new System.IO.MemoryStream();
            int b;
            // read gives -1 only at the end of the stream, so every byte before it is copied into
            // memory before any parsing starts.
            while ((b = stream.read()) != -1)
            {
                bytes.WriteByte((byte) b);
            }
            // Rewinds the buffer after writing; without it Load would start at the end and see no
            // XML at all.
            bytes.Position = 0;
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            try
            {
                document.Load(bytes);
            }
            catch (System.Xml.XmlException e)
            {
                // The XML error becomes the java.io.IOException named in the summary, keeping only
                // its message text.
                throw new java.io.IOException("Malformed provider chain configuration: " + e.Message);
            }
            System.Xml.XmlElement root = document.DocumentElement;
            // Compared by local name, so a prefixed root such as x:ProviderChainGroup also passes;
            // any other root gives null instead of an exception.
            if (root.LocalName != "ProviderChainGroup")
            {
                return null;
            }
            ProviderChainGroup group = new ProviderChainGroup();
            // Two TransformerChain children give an array of length 2 in document order; none
            // leaves the field null.
            System.Xml.XmlElement[] chains = children(root, "TransformerChain");
            if (chains != null)
            {
                group.TransformerChain = new TransformerChain[chains.Length];
                for (int i = 0; i < chains.Length; i++)
                {
                    group.TransformerChain[i] = readTransformerChain(chains[i]);
                }
            }
            System.Xml.XmlElement[] sources = children(root, "Source");
            if (sources != null)
            {
                group.Source = new Source[sources.Length];
                for (int i = 0; i < sources.Length; i++)
                {
                    group.Source[i] = readSource(sources[i]);
                }
            }
            // Only the first Aggregator is read and any later one is skipped; the same holds for
            // GlobalTransformers below.
            System.Xml.XmlElement aggregator = child(root, "Aggregator");
            if (aggregator != null)
            {
                group.Aggregator = readAggregator(aggregator);
            }
            System.Xml.XmlElement globalTransformers = child(root, "GlobalTransformers");
            if (globalTransformers != null)
            {
                // A GlobalTransformers element with no TransformerChainRef children still gets an
                // object, whose TransformerChainRef stays null.
                group.GlobalTransformers = new GlobalTransformers();
                group.GlobalTransformers.TransformerChainRef = texts(globalTransformers, "TransformerChainRef");
            }
            return group;
        }

        private static TransformerChain readTransformerChain(System.Xml.XmlElement element)
        {
            TransformerChain chain = new TransformerChain();
            chain.id = attribute(element, "id");
            System.Xml.XmlElement[] transformers = children(element, "Transformer");
            if (transformers != null)
            {
                chain.Transformer = new Transformer[transformers.Length];
                for (int i = 0; i < transformers.Length; i++)
                {
                    // Each Transformer is built inline, since it has only a factory attribute and
                    // parameters.
                    Transformer transformer = new Transformer();
                    transformer.factory = attribute(transformers[i], "factory");
                    transformer.Parameter = readParameters(transformers[i]);
                    chain.Transformer[i] = transformer;
                }
            }
            return chain;
        }

        private static Source readSource(System.Xml.XmlElement element)
        {
            Source source = new Source();
            source.sourceType = attribute(element, "sourceType");
            source.factory = attribute(element, "factory");
            source.Parameter = readParameters(element);
            source.TransformerChainRef = texts(element, "TransformerChainRef");
            return source;
        }

        private static Aggregator readAggregator(System.Xml.XmlElement element)
        {
            Aggregator aggregator = new Aggregator();
            aggregator.factory = attribute(element, "factory");
            aggregator.Parameter = readParameters(element);
            aggregator.TransformerChainRef = texts(element, "TransformerChainRef");
            return aggregator;
        }

        private static Parameter[] readParameters(System.Xml.XmlElement element)
        {
            System.Xml.XmlElement[] elements = children(element, "Parameter");
            if (elements == null)
            {
                return null;
            }
            Parameter[] result = new Parameter[elements.Length];
            for (int i = 0; i < elements.Length; i++)
            {
                result[i] = new Parameter();
                result[i].name = attribute(elements[i], "name");
                // InnerText joins all text below the element, so <Parameter
                // name="a">x<b>y</b></Parameter> gives "xy".
                result[i].Parameter = elements[i].InnerText;
            }
            return result;
        }

        /// <summary>The attribute's value, or null when the element does not have it.</summary>
        private static System.String attribute(System.Xml.XmlElement element, System.String name)
        {
            // GetAttributeNode tells an absent attribute (null) from one present but empty (""),
            // which GetAttribute would both return as the empty string.
            System.Xml.XmlAttribute attr = element.GetAttributeNode(name);
            return attr == null ? null : attr.Value;
        }

        /// <summary>The child elements with this name in document order, or null when there is none.</summary>
        private static System.Xml.XmlElement[] children(System.Xml.XmlElement element, System.String name)
        {
            System.Collections.Generic.List<System.Xml.XmlElement> result = new System.Collections.Generic.List<System.Xml.XmlElement>();
            foreach (System.Xml.XmlNode node in element.ChildNodes)
            {
                // Only direct children are checked; text, comment and whitespace nodes are
                // skipped, and deeper elements with the same name are not found.
                if (node is System.Xml.XmlElement && node.LocalName == name)
                {
                    result.Add((System.Xml.XmlElement) node);
                }
            }
            // Null, not an empty array, so each caller leaves its field unset after a single null
            // test.
            return result.Count == 0 ? null : result.ToArray();
        }

        /// <summary>The first child element with this name, or null.</summary>
        private static System.Xml.XmlElement child(System.Xml.XmlElement element, System.String name)
        {
            System.Xml.XmlElement[] found = children(element, name);
            // found is never empty here, so index 0 is the first match in document order.
            return found == null ? null : found[0];
        }

        /// <summary>The text of each child element with this name, or null when there is none.</summary>
        private static System.String[] texts(System.Xml.XmlElement element, System.String name)
        {
            System.Xml.XmlElement[] found = children(element, name);
            if (found == null)
            {
                return null;
            }
            System.String[] result = new System.String[found.Length];
            for (int i = 0; i < found.Length; i++)
            {
                // InnerText is taken as is, with any surrounding whitespace kept.
                result[i] = found[i].InnerText;
            }
            return result;
        }
    }
}
