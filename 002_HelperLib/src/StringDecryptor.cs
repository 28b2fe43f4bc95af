internal static partial class StringDecryptor
{
	/// <summary>
	/// Hash table of strings already produced, keyed by integer id. GetString locks on this object,
	/// so it also serializes every lookup and the one-time resource setup.
	/// </summary>
	private static StringDecryptor.StringCache cache;

	/// <summary>
	/// Key derived once in GetString from seed and ab.gy(). It feeds the mapping from id to stream
	/// offset and the XOR applied to per-entry key bytes.
	/// </summary>
	private static int key;

	/// <summary>
	/// Public key token of the executing assembly, or null when the assembly has none (an empty
	/// token is turned into null). When applied, its bytes are rotated and XORed over the payload.
	/// </summary>
	private static byte[] publicKeyToken;

	/// <summary>
	/// Reader over the embedded resource. It stays null until the first cache miss and is set back
	/// to null once the cache reaches a set count.
	/// </summary>
	private static StringDecryptor.ResourceReader reader;

	/// <summary>
	/// Key length read from the resource header when no shared key is stored there. The value -1
	/// means each entry stores its own length.
	/// </summary>
	private static short sharedKeyLength;

	/// <summary>
	/// Accumulates bits from the caller checks in GetString. It is later compared with fixed values
	/// to choose between normal decoding and the short fixed result.
	/// </summary>
	private static int state;

	/// <summary>
	/// Flags set by the static constructor that record which kind of declaring type its caller
	/// frame had.
	/// </summary>
	private static StringDecryptor.CallerKind callerKind;

	/// <summary>
	/// Key bytes stored once in the resource header and used for every entry when present.
	/// </summary>
	private static byte[] sharedKey;

	/// <summary>
	/// Added to by the static constructor, then read and zeroed exactly once when GetString derives
	/// key.
	/// </summary>
	private static int seed;

	/// <summary>
	/// Runs before the class is first used. The frame one level up has its declaring type checked:
	/// RuntimeMethodHandle, null, another assembly or this assembly. Each case sets one callerKind
	/// flag and XORs a different term into num3, which is then added to seed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static StringDecryptor()
	{
		int num = 753718115;
		int num2 = -1119251776 ^ num;
		StringDecryptor.cache = new StringDecryptor.StringCache(-1689807389 - num + num2);
		// StackTrace(1, false) skips this constructor's own frame, so GetFrame(0) is its caller,
		// or null if there is none.
		System.Diagnostics.StackFrame frame = new System.Diagnostics.StackTrace(1, false).GetFrame(0);
		int num3 = -~-~-~-~~-~(-544150974 + num ^ num2) ^ -~-~-~~-~(-2004012067 - num + num2);
		System.Reflection.MethodBase methodBase = (frame == null) ? null : frame.GetMethod();
		if (frame != null)
		{
			num3 ^= -~~-(-~-~~(num + 1375628865 - num2));
		}
		System.Type type = methodBase == null ? null : methodBase.DeclaringType;
		if (type == typeof(System.RuntimeMethodHandle))
		{
			num3 ^= (1119228647 ^ num) + num2;
			StringDecryptor.callerKind |= StringDecryptor.CallerKind.Reflection;
		}
		else if (type == null)
		{
			num3 ^= -~-~-~~-~-~(1097685894 + num ^ num2);
			StringDecryptor.callerKind = StringDecryptor.CallerKind.Unknown | StringDecryptor.callerKind;
		}
		else if (type.Assembly != typeof(StringDecryptor).Assembly)
		{
			StringDecryptor.callerKind |= StringDecryptor.CallerKind.Foreign;
			num3 ^= (num ^ -1251352027) + num2;
		}
		else
		{
			num3 ^= -~~-(-~-~~(1097732187 + num ^ num2));
			StringDecryptor.callerKind = StringDecryptor.CallerKind.Local | StringDecryptor.callerKind;
		}
		StringDecryptor.seed += num3;
	}

	/// <summary>
	/// Decoder for an LZ-style stream read from c starting at offset e, which fills i exactly to
	/// i.Length. Each flag byte supplies 8 bits, taken low bit first: a clear bit copies one
	/// literal byte, and a set bit reads a 2-byte back-reference. The top 6 bits of the first byte
	/// give the length minus 3, and the remaining 10 bits give the distance. Example: 0x08 0x05
	/// gives length (0x08&gt;&gt;2)+3 = 5 and distance 0x0805 &amp; 1023 = 5.
	/// </summary>
	private static void Decompress(byte[] c, int e, byte[] i)
	{
		int num = 0;
		int num2 = 0;
		// Starting at 128 makes the first shift reach 256, so a flag byte is always read before
		// the first token.
		int num3 = 128;
		int num4 = i.Length;
		while (num < num4)
		{
			if ((num3 <<= 1) == 256)
			{
				num3 = 1;
				num2 = (int)c[e++];
			}
			if ((num2 & num3) != 0)
			{
				int num5 = ((int)c[e] >> 2) + 3;
				int num6 = (((int)c[e] << 8 | (int)c[e + 1]) & 1023);
				e += 2;
				int num7 = num - num6;
				// A distance reaching before the start of the output ends decoding early, leaving
				// the rest of i zero.
				if (num7 < 0)
				{
					return;
				}
				// The copy goes byte by byte, so overlapping references repeat recent output. For
				// example, distance 1 and length 4 writes the previous byte four times. The copy
				// also stops at the end of i.
				while ((num5 = num5 - 1) >= 0 && num < num4)
				{
					i[num++] = i[num7++];
				}
			}
			else
			{
				i[num++] = c[e++];
			}
		}
	}

	/// <summary>
	/// Returns the string for id c. A cache hit is returned at once. On the first miss it opens the
	/// resource, reads the header and derives key. It then maps the id to a stream position, reads
	/// the entry's key bytes and a 32-bit header holding flags and length, and passes the key and
	/// payload to an.ie. The result may be XORed with the token, decompressed and turned into text,
	/// then interned and cached.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal static string GetString(int c)
	{
		int num = 369003421;
		long num2 = 0L;
		int num3 = num ^ -1761416990;
		// Every lookup seeks the single shared stream, so the whole read must stay under this
		// lock.
		lock (StringDecryptor.cache)
		{
			string text;
			int num7;
			byte[] array;
			int num11;
			// The loop repeats only when an entry header marks a redirect. The next 4 bytes then
			// give a new id, and the lookup restarts with it, including the cache check.
			for (;;)
			{
				text = StringDecryptor.cache.Get(c);
				if (text != null)
				{
					return text;
				}
				if (StringDecryptor.reader == null)
				{
					System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
					System.Reflection.Assembly callingAssembly = System.Reflection.Assembly.GetCallingAssembly();
					StringDecryptor.state |= -1826964832 - num + num3;
					System.Reflection.Assembly assembly = executingAssembly;
					// The resource name is built from 16-bit halves of computed ints. The first
					// two values append the high half first, and the next two append the low half
					// first.
					System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
					int num4 = -1929463841 + num ^ num3;
					stringBuilder.Append((char)(num4 >> 16)).Append((char)num4);
					num4 = -1291565026 - num + num3;
					stringBuilder.Append((char)(num4 >> 16)).Append((char)num4);
					num4 = (-1224538088 ^ num) - num3;
					stringBuilder.Append((char)num4).Append((char)(num4 >> 16));
					num4 = -1290975192 - num + num3;
					stringBuilder.Append((char)num4).Append((char)(num4 >> 16));
					num4 = (-1761474532 ^ num) - num3;
					stringBuilder.Append((char)num4);
					System.IO.Stream manifestResourceStream = assembly.GetManifestResourceStream(stringBuilder.ToString());
					int num5 = 1;
					// The same caller classification as the static constructor, applied here to
					// GetString's caller; it only changes state.
					System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(num5, false);
					StringDecryptor.state ^= -1828568732 - num + num3 | num5;
					num5--;
					System.Diagnostics.StackFrame frame = stackTrace.GetFrame(num5);
					System.Reflection.MethodBase methodBase = (frame == null) ? null : frame.GetMethod();
					StringDecryptor.state ^= num5 + ((-1761417118 ^ num) - num3);
					System.Type type = methodBase == null ? null : methodBase.DeclaringType;
					if (frame == null)
					{
						StringDecryptor.state ^= -1728198807 - num ^ num3;
					}
					bool flag = type == typeof(System.RuntimeMethodHandle);
					StringDecryptor.state ^= (-1761415294 ^ num) - num3;
					if (!flag)
					{
						flag = (type == null);
						if (flag)
						{
							StringDecryptor.state ^= -1728198775 - num ^ num3;
						}
					}
					if (flag == (stackTrace != null))
					{
						StringDecryptor.state = 32 ^ StringDecryptor.state;
					}
					StringDecryptor.state ^= (num ^ -1761413256) - num3 | num5 + 1;
					StringDecryptor.reader = new StringDecryptor.ResourceReader(manifestResourceStream);
					// The first header field is a 16-bit length XORed with a constant. Zero means
					// no shared key is stored, and a second 16-bit field then gives
					// sharedKeyLength.
					short num6 = (short)((int)StringDecryptor.reader.ReadInt16() ^ (int)((short)(-~~-(-~-~~(-1828599050 - num + num3)))));
					if (num6 == 0)
					{
						StringDecryptor.sharedKeyLength = (short)((int)StringDecryptor.reader.ReadInt16() ^ (int)((short)(-~-~~-~-~-~(1828566770 + num ^ num3))));
					}
					else
					{
						StringDecryptor.sharedKey = StringDecryptor.reader.ReadBytes((int)num6);
					}
					System.Reflection.Assembly assembly2 = executingAssembly;
					System.Reflection.AssemblyName assemblyName;
					// If GetName throws, the name is parsed from FullName so the token can still
					// be read.
					try
					{
						assemblyName = assembly2.GetName();
					}
					catch
					{
						assemblyName = new System.Reflection.AssemblyName(assembly2.FullName);
					}
					StringDecryptor.publicKeyToken = assemblyName.GetPublicKeyToken();
					if (StringDecryptor.publicKeyToken != null && StringDecryptor.publicKeyToken.Length == 0)
					{
						StringDecryptor.publicKeyToken = null;
					}
					// seed is consumed and cleared here, so the key comes from it once. Later
					// calls reuse key at 201.
					num7 = StringDecryptor.seed;
					StringDecryptor.seed = 0;
					num2 = ab.gy();
					num7 ^= (int)((uint)num2);
					num7 ^= -849976981 - num - num3;
					num7 ^= ~-~-~-(-~~-~(num + 348781009 ^ num3));
					StringDecryptor.key = num7;
					StringDecryptor.state = (StringDecryptor.state & -1459949938 - num - num3 ^ num + 1728392040 + num3);
					if (((int)StringDecryptor.callerKind & ~-(-~-~~-~-~(-1728385270 - num - num3))) == 0)
					{
						StringDecryptor.state = num + 1728429214 + num3;
					}
				}
				else
				{
					num7 = StringDecryptor.key;
				}
				// When state has this value, every request returns the same three-character
				// string, and nothing is read or cached.
				if (StringDecryptor.state == -1728341290 - num - num3)
				{
					text = new string(new char[]
					{
						(char)(num + 1728385340 + num3),
						'0',
						(char)(num ^ -1761417030 ^ num3)
					});
					return text;
				}
				// The id is XORed with constants and the key to give the entry's byte offset in
				// the resource stream.
				int num8 = c ^ num + 31248768 + num3 ^ num7;
				num8 ^= -776998465 - num ^ num3;
				StringDecryptor.reader.BaseStream().Position = (long)num8;
				if (StringDecryptor.sharedKey != null)
				{
					array = StringDecryptor.sharedKey;
				}
				else
				{
					short num9;
					// With sharedKeyLength -1 the length is read from the entry itself. A length
					// of 0 leaves array null, so an.ie receives no key.
					if (StringDecryptor.sharedKeyLength == -1)
					{
						num9 = (short)((int)StringDecryptor.reader.ReadInt16() ^ (-1761250818 ^ num) - num3 ^ num8);
					}
					else
					{
						num9 = StringDecryptor.sharedKeyLength;
					}
					if (num9 == 0)
					{
						array = null;
					}
					else
					{
						array = StringDecryptor.reader.ReadBytes((int)num9);
						int num10 = 0;
						while (num10 != array.Length)
						{
							// Each byte is XORed with byte (n & 3) of key, low byte first. For
							// example, index 5 gives a shift of (3 & 5) << 3 = 8, which is the
							// second byte.
							array[num10] ^= (byte)(StringDecryptor.key >> ((3 & num10) << 3));
							num10++;
						}
					}
				}
				// The unmasked 32-bit entry header. Equality with the constant marks a redirect;
				// any other value holds flags and length.
				num11 = StringDecryptor.reader.ReadInt32() ^ num8 ^ ~-(-~~-~-~(num + -490312093 ^ num3)) ^ num7;
				if (num11 != -1828575204 - num + num3)
				{
					break;
				}
				byte[] array5 = StringDecryptor.reader.ReadBytes(4);
				c = (490553952 ^ num) - num3 ^ num7;
				// The new id is assembled with bytes 1, 3, 0 and 2 from most to least significant,
				// then XORed with the negated mask in c.
				c = ((int)array5[2] | (int)array5[3] << 16 | (int)array5[0] << 8 | (int)array5[1] << 24) ^ -c;
			}
			// Three flag bits are read: flag2 skips caching, flag3 marks compression and flag4
			// selects one byte per char. The mask at 258 leaves the payload length in num11.
			bool flag2 = (num11 & -654643428 - num - num3) != 0;
			bool flag3 = (num11 & -419098396 + num + num3) != 0;
			bool flag4 = (num11 & (-1191514340 - num ^ num3)) != 0;
			num11 &= 1996820707 + num + num3;
			byte[] array2 = an.ie(array, StringDecryptor.reader.ReadBytes(num11));
			if ((StringDecryptor.publicKeyToken != null) != (StringDecryptor.state == (-1729923178 - num ^ num3)))
			{
				for (int i = 0; i < num11; i++)
				{
					// Token bytes are cycled with i & 7 and rotated left 3 bits each. For example,
					// 0x81 becomes 0x0C.
					byte b = StringDecryptor.publicKeyToken[i & 7];
					b = (byte)((int)b << 3 | (int)b >> 5);
					array2[i] ^= b;
				}
			}
			int num12 = StringDecryptor.state - 12;
			byte[] array3;
			int num14;
			if (!flag3)
			{
				array3 = array2;
				int num13 = num11;
				num14 = num13;
			}
			else
			{
				// A compressed payload starts with its output length, using bytes 1, 0, 3 and 2
				// from most to least significant. Compressed data begins at offset 4.
				num14 = (int)array2[2] + ((int)array2[0] << 16) + ((int)array2[3] << 8) + ((int)array2[1] << 24);
				array3 = new byte[num14];
				StringDecryptor.Decompress(array2, 4, array3);
			}
			// The single-byte path widens each byte to a char. Otherwise the bytes are read as
			// UTF-16 little-endian.
			if (flag4 && num12 == (num ^ 1759686502) + num3)
			{
				char[] array4 = new char[num14];
				for (int i = 0; i < num14; i++)
				{
					array4[i] = (char)array3[i];
				}
				text = new string(array4);
			}
			else
			{
				text = System.Text.Encoding.Unicode.GetString(array3, 0, array3.Length);
			}
			num12 += (1828575329 + num - num3 + (num12 & 3)) << 5;
			// Unless num12 lands on the expected value, the text is replaced by num15 formatted
			// with a one-character format string.
			if (num12 != (1759690374 ^ num) + num3)
			{
				int num15 = num11 + c ^ (-1729055580 - num ^ num3) ^ num12 & (num ^ -1761418479) - num3;
				System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
				int num4 = -1828575114 - num + num3;
				stringBuilder.Append((char)(byte)num4);
				text = num15.ToString(stringBuilder.ToString());
			}
			// Entries with flag2 set are never cached, so every request for them decodes again.
			if (!flag2)
			{
				text = string.Intern(text);
				StringDecryptor.cache.Set(c, text);
				// Once the cache holds a set number of entries, the reader and key material are
				// released. A later miss goes through the setup at 116 again.
				if (StringDecryptor.cache.Count() == (num + 1828576191 ^ num3))
				{
					StringDecryptor.reader.Close();
					StringDecryptor.reader = null;
					StringDecryptor.publicKeyToken = null;
					StringDecryptor.sharedKey = null;
				}
			}
			return text;
		}
	}

	/// <summary>
	/// Open-addressing hash table from int id to string with linear probing. The start slot is id
	/// &amp; (length - 1), so the length is always a power of two.
	/// </summary>
	[System.Reflection.DefaultMember("Item")]
	internal sealed class StringCache
	{
		internal struct Entry
		{
			public int Id;

			public string Value;
		}

		private StringDecryptor.StringCache.Entry[] entries;

		private int count;

		public StringCache()
		{
			this.entries = new StringDecryptor.StringCache.Entry[16];
		}

		/// <summary>
		/// Capacity is the smallest power of two, at least 16, that reaches twice c. For example, c
		/// = 20 gives 40, so 16 becomes 32, then 64. If shifting overflows to negative, 16 is used
		/// instead.
		/// </summary>
		public StringCache(int c)
		{
			int num = 16;
			c <<= 1;
			while (num < c && num > 0)
			{
				num <<= 1;
			}
			if (num < 0)
			{
				num = 16;
			}
			this.entries = new StringDecryptor.StringCache.Entry[num];
		}

		public int Count()
		{
			return this.count;
		}

		/// <summary>
		/// Doubles the table and reinserts each non-null entry by probing from its new slot. If
		/// doubling overflows, the table is left unchanged.
		/// </summary>
		private void Grow()
		{
			StringDecryptor.StringCache.Entry[] array = this.entries;
			int num = array.Length;
			int num2 = num * 2;
			if (num2 <= 0)
			{
				return;
			}
			StringDecryptor.StringCache.Entry[] array2 = new StringDecryptor.StringCache.Entry[num2];
			int num3 = 0;
			for (int i = 0; i < num; i++)
			{
				string value = array[i].Value;
				if (value != null)
				{
					int id = array[i].Id;
					int num4 = id & num2 - 1;
					while (array2[num4].Value != null)
					{
						num4++;
						if (num4 >= num2)
						{
							num4 = 0;
						}
					}
					array2[num4].Value = value;
					array2[num4].Id = id;
					num3++;
				}
			}
			this.entries = array2;
			this.count = num3;
		}

		/// <summary>
		/// Probes from the id's slot until the id matches or an empty slot is reached. Set grows
		/// the table past half full, so an empty slot always exists and the loop ends. An empty
		/// slot has Id 0, so a lookup of 0 on it returns null, the same as a miss.
		/// </summary>
		public string Get(int c)
		{
			StringDecryptor.StringCache.Entry[] array = this.entries;
			int num = array.Length;
			int num2 = c & num - 1;
			string result = null;
			for (;;)
			{
				if (array[num2].Id == c)
				{
					result = array[num2].Value;
					break;
				}
				if (array[num2].Value == null)
				{
					break;
				}
				num2++;
				if (num2 >= num)
				{
					num2 = 0;
				}
			}
			return result;
		}

		/// <summary>
		/// Overwrites the slot holding this id, or claims the first empty slot. count rises only
		/// for a new slot, and the table grows once count exceeds half the length; 16 slots grow on
		/// the 9th entry.
		/// </summary>
		public void Set(int c, string e)
		{
			StringDecryptor.StringCache.Entry[] array = this.entries;
			int num = array.Length;
			int num2 = num >> 1;
			int num3 = c & num - 1;
			for (;;)
			{
				int id = array[num3].Id;
				bool flag = array[num3].Value == null;
				if (id == c || flag)
				{
					array[num3].Value = e;
					if (flag)
					{
						array[num3].Id = c;
						this.count++;
						if (this.count > num2)
						{
							this.Grow();
						}
					}
					return;
				}
				num3++;
				if (num3 >= num)
				{
					num3 = 0;
				}
			}
		}
	}

	/// <summary>
	/// Little-endian reader over the resource stream that uses a 4-byte scratch buffer for
	/// integers.
	/// </summary>
	private sealed class ResourceReader
	{
		private System.IO.Stream stream;

		private byte[] buffer;

		public ResourceReader(System.IO.Stream c)
		{
			this.stream = c;
			this.buffer = new byte[4];
		}

		public System.IO.Stream BaseStream()
		{
			return this.stream;
		}

		public short ReadInt16()
		{
			this.Fill(2);
			// Bytes 0x34 0x12 give 0x1234.
			return (short)((int)this.buffer[0] | (int)this.buffer[1] << 8);
		}

		public int ReadInt32()
		{
			this.Fill(4);
			return (int)this.buffer[0] | (int)this.buffer[1] << 8 | (int)this.buffer[2] << 16 | (int)this.buffer[3] << 24;
		}

		private void ThrowEndOfStream()
		{
			throw new System.IO.EndOfStreamException();
		}

		/// <summary>
		/// Reads exactly c bytes into buffer, looping over short reads. It throws
		/// EndOfStreamException if the stream ends first. c must not exceed 4.
		/// </summary>
		private void Fill(int c)
		{
			int num = 0;
			int num2 = 0;
			if (c == 1)
			{
				num2 = this.stream.ReadByte();
				if (num2 == -1)
				{
					this.ThrowEndOfStream();
				}
				this.buffer[0] = (byte)num2;
				return;
			}
			do
			{
				num2 = this.stream.Read(this.buffer, num, c - num);
				if (num2 == 0)
				{
					this.ThrowEndOfStream();
				}
				num += num2;
			}
			while (num < c);
		}

		/// <summary>
		/// The stream and buffer are nulled, so any read after Close throws.
		/// </summary>
		public void Close()
		{
			System.IO.Stream stream = this.stream;
			this.stream = null;
			if (stream != null)
			{
				stream.Close();
			}
			this.buffer = null;
		}

		/// <summary>
		/// Unlike Fill, running out of data is not an error here. The array is trimmed to the bytes
		/// actually read, and a negative count throws.
		/// </summary>
		public byte[] ReadBytes(int c)
		{
			if (c < 0)
			{
				throw new System.ArgumentOutOfRangeException();
			}
			byte[] array = new byte[c];
			int num = 0;
			do
			{
				int num2 = this.stream.Read(array, num, c);
				if (num2 == 0)
				{
					break;
				}
				num += num2;
				c -= num2;
			}
			while (c > 0);
			if (num != array.Length)
			{
				byte[] array2 = new byte[num];
				System.Buffer.BlockCopy(array, 0, array2, 0, num);
				array = array2;
			}
			return array;
		}
	}
}
