/*
 * Maps an integer id to text stored in an embedded resource of the executing assembly. GetString
 * checks the cache under a lock and otherwise calls Resolve, which mutates the shared static
 * state. The static constructor classifies the caller and folds the result into seed. The first
 * Resolve call opens the resource, reads its header and derives sessionKey. Each id, combined with
 * that key, gives a stream position whose entry is unmixed, optionally XORed with the public-key
 * token, optionally decompressed and turned into a string, or redirected to another id. Cacheable
 * results are interned and stored. Once the cache reaches a fixed count, the stream and keys are
 * released and the next miss repeats the setup.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

internal static partial class StringResolver
{
 /// <summary>
 /// Computed once per setup. It is combined with every id to find the entry position and unmasks
 /// per-entry key bytes.
 /// </summary>
 private static int sessionKey;

 /// <summary>
 /// Set when the header length is nonzero. Every entry then uses these bytes instead of reading its
 /// own key.
 /// </summary>
 private static byte[] sharedKey;

 /// <summary>
 /// One caller-class bit, set by the static constructor. Resolve tests part of it after setup.
 /// </summary>
 private static StringResolver.ResolverFlags flags;

 /// <summary>
 /// Adjusted by the static constructor and consumed, then zeroed, by the first setup in Resolve.
 /// </summary>
 private static int seed;

 /// <summary>
 /// Read when the header length is zero. A value of -1 makes each entry carry its own key length.
 /// </summary>
 private static short keyLength;

 /// <summary>
 /// Null before the first Resolve and again after release; a null value triggers setup.
 /// </summary>
 private static StringResolver.ResourceReader reader;

 /// <summary>
 /// Accumulated during setup and compared in Resolve to choose among output paths.
 /// </summary>
 private static int state;

 /// <summary>
 /// Token of the executing assembly, or null when it is empty.
 /// </summary>
 private static byte[] publicKeyToken;

 /// <summary>
 /// Created here and also used as the lock object by GetString.
 /// </summary>
 private static StringResolver.StringCache cache;

 [MethodImpl(MethodImplOptions.NoInlining)]
 static StringResolver()
 {
  int mix;
  int num = 27639207;
  int num2 = num + -1399728696;
  StringResolver.cache = new StringResolver.StringCache(-1344450159 - num - num2);
  int num3 = 1;
  StackTrace stackTrace = new StackTrace(num3, false);
  num3--;
  StackFrame stackFrame = stackTrace.GetFrame(num3);
  mix = ~-(-~~-~-~-~((1588587714 ^ num) + num2)) ^ -~-~~-(-~-~~(num + -1713932314 - num2));
  MethodBase methodBase = (stackFrame == null) ? null : stackFrame.GetMethod();
  if (stackFrame != null)
  {
   mix ^= ~-(-~~-(-~-~~(1159155990 - num ^ num2)));
  }
  Type type = (methodBase == null) ? null : methodBase.DeclaringType;
  if (type == typeof(RuntimeMethodHandle))
  {
   StringResolver.flags |= StringResolver.ResolverFlags.RuntimeCaller;
   mix ^= (-1349375183 ^ num) - num2 + num3;
  }
  else if (type == null)
  {
   StringResolver.flags = StringResolver.ResolverFlags.NoCaller | StringResolver.flags;
   mix ^= ~-(-~~-~-~-~(1399691646 - num + num2));
  }
  else if (type.Assembly != typeof(StringResolver).Assembly)
  {
   StringResolver.flags |= StringResolver.ResolverFlags.ForeignCaller;
   mix ^= (-657998849 ^ num) - num2;
  }
  else
  {
   StringResolver.flags = StringResolver.ResolverFlags.OwnCaller | StringResolver.flags;
   mix ^= -~~-~-~-(-~~(num + 1344435150 ^ num2)) - num3;
  }
  StringResolver.seed += mix;
 }

 [MethodImpl(MethodImplOptions.NoInlining)]
 internal static string GetString(int primary)
 {
  StringResolver.StringCache obj = StringResolver.cache;
  string result;
  lock (obj)
  {
   string value = StringResolver.cache.Lookup(primary);
   if (value != null)
   {
    result = value;
   }
   else
   {
    result = StringResolver.Resolve(primary);
   }
  }
  return result;
 }

 [MethodImpl(MethodImplOptions.NoInlining)]
 private static string Resolve(int primary)
 {
  int num = -1913649173;
  int num2 = num ^ 2020929863;
  string text = null;
  while (true)
  {
   StringBuilder stringBuilder;
   int num3;
   int key;
   if (StringResolver.reader == null)
   {
    Assembly executingAssembly = Assembly.GetExecutingAssembly();
    Assembly assembly = Assembly.GetCallingAssembly();
    StringResolver.state |= 2091095019 + num + num2;
    // The resource name is assembled from integer constants, with each value supplying one or two
    // characters.
    stringBuilder = new StringBuilder();
    num3 = -1552277855 - num - num2;
    stringBuilder.Append((char)(num3 >> 16)).Append((char)num3);
    num3 = -1667882644 + num + num2;
    stringBuilder.Append((char)(num3 >> 16)).Append((char)num3);
    num3 = -1552015711 - num - num2;
    stringBuilder.Append((char)(num3 >> 16)).Append((char)num3);
    num3 = num ^ 1484640578 ^ num2;
    stringBuilder.Append((char)num3).Append((char)(num3 >> 16));
    num3 = -1552540003 - num - num2;
    stringBuilder.Append((char)(num3 >> 16)).Append((char)num3);
    num3 = (-2020921666 ^ num) + num2;
    stringBuilder.Append((char)num3);
    Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(stringBuilder.ToString());
    int depth = 2;
    StackTrace stackTrace = new StackTrace(depth, false);
    StringResolver.state ^= -2089486379 - num ^ num2 | depth;
    depth -= 2;
    StackFrame stackFrame = stackTrace.GetFrame(depth);
    MethodBase methodBase = (stackFrame == null) ? null : stackFrame.GetMethod();
    StringResolver.state ^= depth + ((2020929735 ^ num) - num2);
    Type type = (methodBase == null) ? null : methodBase.DeclaringType;
    if (stackFrame == null)
    {
     StringResolver.state ^= 1737991732 + num ^ num2;
    }
    bool unexpectedCaller = type == typeof(RuntimeMethodHandle);
    StringResolver.state ^= (num ^ 2020929703) - num2;
    if (!unexpectedCaller)
    {
     unexpectedCaller = type == null;
     if (unexpectedCaller)
     {
      StringResolver.state ^= -1737594414 - num + num2;
     }
    }
    if (unexpectedCaller == (stackTrace != null))
    {
     StringResolver.state ^= 32;
    }
    StringResolver.state ^= 1737820199 + num - num2 | depth + 1;
    // A masked Int16 header follows. Zero means a key length comes next, and any other value is
    // the byte count of the shared key.
    StringResolver.reader = new StringResolver.ResourceReader(manifestResourceStream);
    short headerLength = (short)(StringResolver.reader.ReadInt16() ^ (short)(-~-~~-~-(-~~(num ^ 2020906367 ^ num2))));
    if (headerLength == 0)
    {
     StringResolver.keyLength = (short)(StringResolver.reader.ReadInt16() ^ (short)~-(-~~-~-~(-1737826970 - num + num2)));
    }
    else
    {
     StringResolver.sharedKey = StringResolver.reader.ReadBytes(headerLength);
    }
    assembly = executingAssembly;
    AssemblyName assemblyName;
    // GetName may throw; in that case the name is parsed from FullName.
    try
    {
     assemblyName = assembly.GetName();
    }
    catch
    {
     assemblyName = new AssemblyName(assembly.FullName);
    }
    StringResolver.publicKeyToken = assemblyName.GetPublicKeyToken();
    if (StringResolver.publicKeyToken != null && StringResolver.publicKeyToken.Length == 0)
    {
     StringResolver.publicKeyToken = null;
    }
    key = StringResolver.seed;
    // seed is zeroed so a later setup does not reuse it.
    StringResolver.seed = 0;
    long ticks = Clock.GetTicks();
    key ^= (int)ticks;
    key ^= (num ^ -1773431344) - num2;
    int num8 = key;
    int accumulator = 0;
    int num9 = (-1737808404 - num + num2) * num8 % (1714664278 + num ^ num2);
    Sequence<int> sequence = (new SequenceFactory.SequenceBuilder(-2020929863 ^ num | num2)
    {
     Seed = num9
    }).GetSequence();
    try
    {
     // Folds every value of the sequence into num9 and accumulator. Release runs in finally even
     // if iteration throws.
     while (((ISequenceCursor)sequence).MoveNext())
     {
      int current = sequence.NextValue();
      num9 ^= accumulator - current << 2;
      accumulator += num9 >> 3;
     }
    }
    finally
    {
     if (sequence != null)
     {
      sequence.Release();
     }
    }
    int num11 = num9 - (533118600 - num - num2) ^ (179517796 ^ num) + num2;
    key ^= -~~-(-~-~~(num + -493048859 ^ num2));
    key += num11;
    StringResolver.sessionKey = key;
    StringResolver.state = StringResolver.state & -1821049335 - num - num2 ^ num + 2089491437 + num2;
    if (((int)StringResolver.flags & -~~-(-~-~~((2020929910 ^ num) - num2))) == 0)
    {
     StringResolver.state = num + 1737774379 ^ num2;
    }
   }
   else
   {
    key = StringResolver.sessionKey;
   }
   if (StringResolver.state == -2089440687 - num - num2)
   {
    text = new string(new char[]
    {
     (char)(1737813769 + num ^ num2),
     '0',
     (char)(-2089484561 - num - num2)
    });
    return text;
   }
   // The id, masked with the key, becomes the absolute stream position of the entry.
   int num12 = primary ^ (975929697 + num ^ num2) ^ key;
   num12 ^= (num ^ -1763890516) + num2;
   StringResolver.reader.GetStream().Position = num12;
   byte[] array;
   if (StringResolver.sharedKey != null)
   {
    array = StringResolver.sharedKey;
   }
   else
   {
    short num13;
    if (StringResolver.keyLength == -1)
    {
     num13 = (short)(StringResolver.reader.ReadInt16() ^ (1737810799 + num ^ num2) ^ num12);
    }
    else
    {
     num13 = StringResolver.keyLength;
    }
    if (num13 == 0)
    {
     array = null;
    }
    else
    {
     array = StringResolver.reader.ReadBytes(num13);
     // Byte i is XORed with the sessionKey byte at bits (i&3)*8. For example, i=5 uses bits 8 to
     // 15.
     for (int i = 0; i != array.Length; i++)
     {
      array[i] ^= (byte)(StringResolver.sessionKey >> ((i & 3) << 3));
     }
    }
   }
   // A masked Int32 that either marks a redirect or holds three flag bits plus the byte length.
   int num14 = StringResolver.reader.ReadInt32() ^ num12 ^ -~~-(-~~-~-~((-1925463316 ^ num) + num2)) ^ key;
   if (num14 == (-1737813699 - num | num2))
   {
    byte[] array2 = StringResolver.reader.ReadBytes(4);
    primary = 1910224140 ^ num ^ num2 ^ key;
    // The redirect id is assembled from bytes 2, 0, 3 and 1 at shifts 0, 8, 16 and 24.
    primary = (array2[2] | array2[3] << 16 | array2[0] << 8 | array2[1] << 24) ^ -primary;
    text = StringResolver.cache.Lookup(primary);
    if (text != null)
    {
     return text;
    }
    continue;
   }
   // flag2 selects one byte per character, flag3 selects compression and flag4 skips caching. The
   // remaining bits give the length.
   bool flag2 = (num14 & -1552613737 - num - num2) != 0;
   bool flag3 = (num14 & (126553791 ^ num) + num2) != 0;
   bool flag4 = (num14 & (664071873 + num ^ num2)) != 0;
   num14 &= -1469378242 - num + num2;
   byte[] entryKey = array;
   byte[] array3 = StringResolver.reader.ReadBytes(num14);
   byte[] array4 = entryKey;
   // The entry key must have at least three bytes. Each output byte XORs key byte 1, the previous
   // input byte plus 3 (the length mix at first) and one byte of a linear congruential stream.
   // That stream is advanced every second byte, giving its low byte and then its high byte.
   byte b = array4[1];
   int num16 = array3.Length;
   byte b2 = (byte)(num16 + 11 ^ 7 + b);
   uint num17 = (array4[0] | (uint)array4[2] << 8) + ((uint)b2 << 3);
   ushort num18 = 0;
   for (int j = 0; j < num16; j++)
   {
    if ((1 & j) == 0)
    {
     num17 = num17 * (uint)(2021110458 ^ num ^ num2) + (uint)(-1735282686 - num + num2);
     num18 = (ushort)(num17 >> 16);
    }
    byte b3 = (byte)num18;
    num18 >>= 8;
    byte b4 = array3[j];
    array3[j] = (byte)(b ^ b4 ^ b2 + 3 ^ b3);
    b2 = b4;
   }
   byte[] array5 = array3;
   if (StringResolver.publicKeyToken != null != (StringResolver.state != 1739421511 + num - num2))
   {
    for (int k = 0; k < num14; k = 1 + k)
    {
     // Uses token byte k&7 rotated left by 3.
     byte b5 = StringResolver.publicKeyToken[7 & k];
     b5 = (byte)(b5 << 3 | b5 >> 5);
     array5[k] = (byte)(array5[k] ^ b5);
    }
   }
   int num19 = StringResolver.state - 12;
   byte[] array6;
   int num20;
   if (!flag3)
   {
    num20 = num14;
    array6 = array5;
   }
   else
   {
    // Compressed data starts with its unpacked length in bytes 2, 3, 0 and 1 at shifts 0, 8, 16
    // and 24. The packed data follows from offset 4.
    num20 = array5[2] | array5[0] << 16 | array5[3] << 8 | array5[1] << 24;
    array6 = new byte[num20];
    StringResolver.Decompress(array5, 4, array6);
   }
   if (flag2 && num19 == -1736205895 - num + num2)
   {
    char[] array7 = new char[num20];
    for (int l = 0; l < num20; l++)
    {
     array7[l] = (char)array6[l];
    }
    text = new string(array7);
   }
   else
   {
    text = Encoding.Unicode.GetString(array6, 0, array6.Length);
   }
   num19 += (2020929848 ^ num ^ num2) + (num19 & 3) << 5;
   // When num19 does not match, the text is replaced by num21 formatted with a one-character
   // format string.
   if (num19 != -1736201767 - num + num2)
   {
    int num21 = num14 + primary ^ (num ^ 2019772111) - num2 ^ num19 & -1737812404 - num + num2;
    stringBuilder = new StringBuilder();
    num3 = (2020929775 ^ num) - num2;
    stringBuilder.Append((char)(byte)num3);
    text = num21.ToString(stringBuilder.ToString());
   }
   // Only cacheable entries are interned and stored. When the count hits a fixed value, the stream
   // and keys are dropped.
   if (!flag4)
   {
    text = string.Intern(text);
    StringResolver.cache.Store(primary, text);
    if (StringResolver.cache.GetCount() == num + 2089484772 + num2)
    {
     StringResolver.reader.CloseStream();
     StringResolver.reader = null;
     StringResolver.sharedKey = null;
     StringResolver.publicKeyToken = null;
    }
   }
   return text;
  }
 }

 /// <summary>
 /// A control byte is read before every eight items, and each of its bits marks a literal or a
 /// back-reference. In a back-reference, the length is the top six bits of the first byte plus 3,
 /// and the distance is the low 10 bits of both bytes. For bytes 0x08 0x05 that gives length 5 and
 /// distance 5. The copy goes byte by byte, so overlapping runs repeat, and a reference before the
 /// start ends decoding.
 /// </summary>
 private static void Decompress(byte[] source, int offset, byte[] target)
 {
  int num = 0;
  int num3 = 0;
  int num4 = 128;
  int num5 = target.Length;
  while (num < num5)
  {
   if ((num4 <<= 1) == 256)
   {
    num4 = 1;
    num3 = source[offset++];
   }
   if ((num3 & num4) != 0)
   {
    int num6 = (source[offset] >> 2) + 3;
    int num7 = (source[offset] << 8 | source[offset + 1]) & 1023;
    offset += 2;
    int num8 = num - num7;
    if (num8 < 0)
    {
     return;
    }
    while ((num6 = num6 - 1) >= 0 && num < num5)
    {
     target[num++] = target[num8++];
    }
   }
   else
   {
    target[num++] = source[offset++];
   }
  }
 }

 private sealed class ResourceReader
 {
  private Stream stream;

  private byte[] buffer;

  public ResourceReader(Stream stream)
  {
   this.stream = stream;
   this.buffer = new byte[4];
  }

  public Stream GetStream()
  {
   return this.stream;
  }

  /// <summary>
  /// Reads little-endian values. FillBuffer throws EndOfStreamException when the stream ends early.
  /// </summary>
  public short ReadInt16()
  {
   this.FillBuffer(2);
   return (short)(this.buffer[0] | this.buffer[1] << 8);
  }

  public int ReadInt32()
  {
   this.FillBuffer(4);
   return this.buffer[0] | this.buffer[1] << 8 | this.buffer[2] << 16 | this.buffer[3] << 24;
  }

  private void ThrowEndOfStream()
  {
   throw new EndOfStreamException();
  }

  private void FillBuffer(int count)
  {
   int num = 0;
   int num2 = 0;
   if (count == 1)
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
    num2 = this.stream.Read(this.buffer, num, count - num);
    if (num2 == 0)
    {
     this.ThrowEndOfStream();
    }
    num += num2;
   }
   while (num < count);
  }

  public void CloseStream()
  {
   Stream stream = this.stream;
   this.stream = null;
   if (stream != null)
   {
    stream.Close();
   }
   this.buffer = null;
  }

  /// <summary>
  /// At end of stream it returns a shorter array instead of throwing; only a negative count throws.
  /// </summary>
  public byte[] ReadBytes(int count)
  {
   if (count < 0)
   {
    throw new ArgumentOutOfRangeException();
   }
   byte[] array = new byte[count];
   int num = 0;
   do
   {
    int read = this.stream.Read(array, num, count);
    if (read == 0)
    {
     break;
    }
    num += read;
    count -= read;
   }
   while (count > 0);
   if (num != array.Length)
   {
    byte[] array2 = new byte[num];
    Buffer.BlockCopy(array, 0, array2, 0, num);
    array = array2;
   }
   return array;
  }
 }

 /// <summary>
 /// An open-addressing table with linear probing. Its size is a power of two, so key &amp;
 /// (length-1) gives the home slot, and a null Value marks an empty slot.
 /// </summary>
 internal sealed class StringCache
 {
  internal struct CacheEntry
  {
   public int Key;

   public string Value;
  }

  private StringResolver.StringCache.CacheEntry[] entries;

  private int count;

  public StringCache()
  {
   this.entries = new StringResolver.StringCache.CacheEntry[16];
  }

  /// <summary>
  /// Doubles from 16 until the size reaches twice the capacity. For example, capacity 20 gives 64.
  /// If doubling overflows, the size falls back to 16.
  /// </summary>
  public StringCache(int capacity)
  {
   int num;
   for (num = 16, capacity <<= 1; num < capacity && num > 0; num <<= 1)
   {
   }
   if (num < 0)
   {
    num = 16;
   }
   this.entries = new StringResolver.StringCache.CacheEntry[num];
  }

  public int GetCount()
  {
   return this.count;
  }

  /// <summary>
  /// Rehashes every entry into a table twice the size. If doubling overflows, it keeps the current
  /// table.
  /// </summary>
  private void Grow()
  {
   StringResolver.StringCache.CacheEntry[] array = this.entries;
   int num = array.Length;
   int num2 = num * 2;
   if (num2 <= 0)
   {
    return;
   }
   StringResolver.StringCache.CacheEntry[] array2 = new StringResolver.StringCache.CacheEntry[num2];
   int num3 = 0;
   for (int i = 0; i < num; i++)
   {
    string value = array[i].Value;
    if (value != null)
    {
     int num4 = array[i].Key;
     int num5 = num4 & num2 - 1;
     while (true)
     {
      if (array2[num5].Value == null)
      {
       array2[num5].Value = value;
       array2[num5].Key = num4;
       num3++;
       break;
      }
      if (++num5 >= num2)
      {
       num5 = 0;
      }
     }
    }
   }
   this.entries = array2;
   this.count = num3;
  }

  /// <summary>
  /// Probing stops at the matching key or at an empty slot, and returns null on a miss.
  /// </summary>
  public string Lookup(int key)
  {
   StringResolver.StringCache.CacheEntry[] array = this.entries;
   int num = array.Length;
   int num2 = key & num - 1;
   string result = null;
   while (true)
   {
    if (array[num2].Key == key)
    {
     result = array[num2].Value;
     break;
    }
    if (array[num2].Value == null)
    {
     break;
    }
    if (++num2 >= num)
    {
     num2 = 0;
    }
   }
   return result;
  }

  /// <summary>
  /// An existing key has its value replaced without changing count. Inserting into an empty slot
  /// grows the table once more than half the slots are used.
  /// </summary>
  public void Store(int key, string value)
  {
   StringResolver.StringCache.CacheEntry[] array = this.entries;
   int num = array.Length;
   int num2 = num >> 1;
   int num3 = key & num - 1;
   bool flag;
   while (true)
   {
    int num4 = array[num3].Key;
    flag = (array[num3].Value == null);
    if (num4 == key || flag)
    {
     break;
    }
    if (++num3 >= num)
    {
     num3 = 0;
    }
   }
   if (flag)
   {
    array[num3].Value = value;
    array[num3].Key = key;
    this.count++;
    if (this.count > num2)
    {
     this.Grow();
    }
   }
   else
   {
    array[num3].Value = value;
   }
  }
 }
}
