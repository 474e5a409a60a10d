namespace com.obrotro.wing
{
    /// <summary>
    /// The text of an ICA launch file: INI sections holding key=value pairs, both kept in the
    /// order they were first set. The section and key name "_$_APPNAME_$_" stands for the
    /// application's name and is replaced by it in ToString().
    /// A null value given to setValue is stored as empty text, so the key is still written
    /// ("key=") and no older value (from a defaults file) survives it.
    /// </summary>
    public class ICAFile
    {
        private const System.String APPNAME_PLACEHOLDER = "_$_APPNAME_$_";
        private const System.String LONG_COMMAND_LINE_KEY = "LongCommandLine";
        private const System.String LINE_END = "\r\n";

        /// <summary>
        /// Section name to its keys and values. Setting an existing key keeps its place.
        /// </summary>
        private System.Collections.Generic.OrderedDictionary<System.String, System.Collections.Generic.OrderedDictionary<System.String, System.String>> sections;
        private System.String appName;

        public ICAFile()
        {
            sections = new System.Collections.Generic.OrderedDictionary<System.String, System.Collections.Generic.OrderedDictionary<System.String, System.String>>();
            appName = null;
        }

        /// <summary>
        /// A deep copy: later changes to either file do not show in the other.
        /// </summary>
        public ICAFile(ICAFile copy) : this()
        {
            appName = copy.appName;
            copyValuesFrom(copy);
        }

        /// <summary>
        /// The name that replaces "_$_APPNAME_$_" in ToString(); while null the placeholder is
        /// left as it is.
        /// </summary>
        public void setAppName(System.String appName)
        {
            this.appName = appName;
        }

        public void setValue(System.String section, System.String key, System.String value)
        {
            System.Collections.Generic.OrderedDictionary<System.String, System.String> keys;
            if (!sections.TryGetValue(section, out keys))
            {
                keys = new System.Collections.Generic.OrderedDictionary<System.String, System.String>();
                sections.Add(section, keys);
            }
            keys[key] = value == null ? "" : value;
        }

        /// <summary>
        /// Removes the key; nothing happens when it is absent.
        /// </summary>
        public void removeValue(System.String section, System.String key)
        {
            System.Collections.Generic.OrderedDictionary<System.String, System.String> keys;
            if (sections.TryGetValue(section, out keys))
            {
                keys.Remove(key);
            }
        }

        /// <summary>
        /// The value, or null when the section or key is absent.
        /// </summary>
        public System.String getValue(System.String section, System.String key)
        {
            System.Collections.Generic.OrderedDictionary<System.String, System.String> keys;
            System.String value;
            if (sections.TryGetValue(section, out keys) && keys.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }

        /// <summary>
        /// Sets LongCommandLine in the application's section; null leaves the file as it is.
        /// </summary>
        public void setLongCommandLine(System.String commandLine)
        {
            if (commandLine != null)
            {
                setValue(APPNAME_PLACEHOLDER, LONG_COMMAND_LINE_KEY, commandLine);
            }
        }

        /// <summary>
        /// Every value of the other file is set into this one, replacing the value already here.
        /// Null does nothing.
        /// </summary>
        public void overrideWith(ICAFile overrides)
        {
            if (overrides != null)
            {
                copyValuesFrom(overrides);
            }
        }

        private void copyValuesFrom(ICAFile other)
        {
            foreach (System.Collections.Generic.KeyValuePair<System.String, System.Collections.Generic.OrderedDictionary<System.String, System.String>> section in other.sections)
            {
                if (!sections.ContainsKey(section.Key))
                {
                    sections.Add(section.Key, new System.Collections.Generic.OrderedDictionary<System.String, System.String>());
                }
                foreach (System.Collections.Generic.KeyValuePair<System.String, System.String> entry in section.Value)
                {
                    setValue(section.Key, entry.Key, entry.Value);
                }
            }
        }

        /// <summary>
        /// A reversible scramble of a password into upper-case hex text, never the plain text
        /// (the result always has 2 + 2n hex digits for n UTF-8 bytes). The first byte written is
        /// the starting key; each byte is XORed with the running key, which then moves on from
        /// the scrambled byte. Null gives null.
        /// </summary>
        public static System.String scramblePassword(System.String password)
        {
            if (password == null)
            {
                return null;
            }
            byte[] plain = System.Text.Encoding.UTF8.GetBytes(password);
            System.Text.StringBuilder hex = new System.Text.StringBuilder(2 + 2 * plain.Length);
            int key = (0x6B + plain.Length * 29) & 0xFF;
            hex.Append(key.ToString("X2"));
            for (int i = 0; i < plain.Length; i++)
            {
                int scrambled = (plain[i] ^ key) & 0xFF;
                hex.Append(scrambled.ToString("X2"));
                key = (scrambled * 7 + 0x35 + i) & 0xFF;
            }
            return hex.ToString();
        }

        /// <summary>
        /// The file's text: for each section holding at least one key, a "[Section]" line then
        /// its "key=value" lines, each line ended by CRLF. "_$_APPNAME_$_" is replaced by the app
        /// name wherever it stands, once an app name is set.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            foreach (System.Collections.Generic.KeyValuePair<System.String, System.Collections.Generic.OrderedDictionary<System.String, System.String>> section in sections)
            {
                if (section.Value.Count == 0)
                {
                    continue;
                }
                text.Append('[').Append(section.Key).Append(']').Append(LINE_END);
                foreach (System.Collections.Generic.KeyValuePair<System.String, System.String> entry in section.Value)
                {
                    text.Append(entry.Key).Append('=').Append(entry.Value).Append(LINE_END);
                }
            }
            System.String result = text.ToString();
            if (appName != null)
            {
                result = result.Replace(APPNAME_PLACEHOLDER, appName);
            }
            return result;
        }
    }
}
