using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;

namespace App.Resources {
    internal sealed class StringTable {
        private static readonly string cacheSetting;
        private static readonly string offsetSetting;
        private static readonly byte[] data;
        private static readonly Hashtable cache;
        private static readonly bool cacheEnabled;
        private static readonly int offset;

        public static string LookupString(int index) {
            // Callers pass table positions shifted by offset, so with offset 204 an index of 204
            // reads from byte 0.
            index -= offset;
            if (cacheEnabled) {
                string cached = (string)cache[index];
                if (cached != null) {
                    return cached;
                }
            }
            int length;
            int position = index;
            int head = data[position++];
            // A high bit of 0 means a one-byte length of 0 to 127. A prefix of 10 means a 14-bit
            // length over two bytes. A prefix of 11 means a length from the low 5 bits plus three
            // more bytes. For example, 0x81 0x05 gives (1 << 8) + 5 = 261.
            if ((head & 0x80) == 0) {
                length = head;
                if (length == 0) {
                    return string.Empty;
                }
            } else if ((head & 0x40) == 0) {
                length = ((head & 0x3F) << 8) + data[position++];
            } else {
                length = ((head & 0x1F) << 24) + (data[position++] << 16) + (data[position++] << 8) + data[position++];
            }
            try {
                byte[] decoded = Convert.FromBase64String(Encoding.UTF8.GetString(data, position, length));
                string text = string.Intern(Encoding.UTF8.GetString(decoded, 0, decoded.Length));
                if (cacheEnabled) {
                    try {
                        // Add throws if the key already exists. That throw is swallowed so the
                        // string is still returned.
                        cache.Add(index, text);
                    } catch {
                    }
                }
                return text;
            } catch {
                // A span that is not valid Base64 yields null rather than an exception.
                return null;
            }
        }

        static StringTable() {
            cacheSetting = "1";
            offsetSetting = "204";
            data = null;
            cache = null;
            cacheEnabled = false;
            offset = 0;
            if (cacheSetting == "1") {
                cacheEnabled = true;
                cache = new Hashtable();
            }
            offset = Convert.ToInt32(offsetSetting);
            Assembly assembly = Assembly.GetExecutingAssembly();
            using (Stream stream = assembly.GetManifestResourceStream("{0fd365b0-749f-40ce-aad5-672094d73623}")) {
                int size = Convert.ToInt32(stream.Length);
                byte[] raw = new byte[size];
                stream.Read(raw, 0, size);
                data = AuthClient.ClientHelpers.DecryptResource(raw);
                raw = null;
                stream.Close();
            }
        }
    }
}

namespace App.Crypto {
    internal sealed class ReflectedCipherInstance : IDisposable {
        public ReflectedCipherInstance() {
            Assembly assembly = Assembly.Load("mscorlib");
            InstanceType = assembly.GetType("System.Security.Cryptography.DESCryptoServiceProvider");
            Instance = Activator.CreateInstance(InstanceType);
        }

        void IDisposable.Dispose() {
            AuthClient.ClientHelpers.ClearViaReflection(this);
        }

        internal readonly Type InstanceType;
        internal readonly object Instance;
    }
}

namespace App.Callbacks {
    internal delegate string StringLookupHandler(int i);
}
