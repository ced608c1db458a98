/*
 * Computes a SHA-1 digest incrementally. Bytes are gathered into 4-byte big-endian words; sixteen
 * words fill a block, and each full block is mixed into the five state values h1 to h5. Callers
 * feed data through UpdateByte and UpdateBytes in any mix, then call ComputeHashInto, which pads,
 * writes the 20-byte digest and resets for reuse. Clone and CopyFrom copy the whole state, so a
 * partly hashed message can be forked.
 */
using System;

internal sealed class Sha1Hasher
{
	/// <summary>
	/// Holds the bytes of a partial word between calls. bufferOffset counts them and is back to 0
	/// whenever a word completes.
	/// </summary>
	private byte[] buffer;

	private int bufferOffset;

	/// <summary>
	/// Total bytes fed since the last reset. Padding multiplies it by 8 to get the message length
	/// in bits.
	/// </summary>
	private long byteCount;

	private uint h1;

	private uint h2;

	private uint h3;

	private uint h4;

	private uint h5;

	/// <summary>
	/// Next free slot in words 0 to 15. Reaching 16 processes the block.
	/// </summary>
	private int wordOffset;

	/// <summary>
	/// Only the first 16 entries come from input; ProcessBlock expands them to 80.
	/// </summary>
	private uint[] words = new uint[80];

	public Sha1Hasher()
	{
		this.buffer = new byte[4];
		this.Reset();
	}

	public Sha1Hasher(Sha1Hasher other)
	{
		this.CopyState(other);
	}

	public void UpdateByte(byte value)
	{
		this.buffer[this.bufferOffset++] = value;
		if (this.bufferOffset == this.buffer.Length)
		{
			this.AddWord(this.buffer, 0);
			this.bufferOffset = 0;
		}
		this.byteCount += 1L;
	}

	/// <summary>
	/// First tops up a partial word from buffer, then adds whole words straight from input, then
	/// keeps the leftover bytes. For example, with 1 byte held and length 10: 3 bytes complete the
	/// word, one word of 4 bytes goes direct, and the last 3 are buffered. A negative length counts
	/// as 0.
	/// </summary>
	public void UpdateBytes(byte[] input, int offset, int length)
	{
		length = Math.Max(0, length);
		int num = 0;
		if (this.bufferOffset != 0)
		{
			while (num < length)
			{
				this.buffer[this.bufferOffset++] = input[offset + num++];
				if (this.bufferOffset == 4)
				{
					this.AddWord(this.buffer, 0);
					this.bufferOffset = 0;
					break;
				}
			}
		}
		// & -4 rounds the remaining count down to a multiple of 4, e.g. 7 becomes 4.
		int num2 = length - num & -4;
		int num3 = num2 + num;
		while (num < num3)
		{
			this.AddWord(input, offset + num);
			num += 4;
		}
		// At most three bytes remain here, and a partial word is only still held when the loop
		// above used up all input, so the buffer cannot overflow.
		while (num < length)
		{
			this.buffer[this.bufferOffset++] = input[offset + num++];
		}
		this.byteCount += (long)length;
	}

	/// <summary>
	/// The bit length is captured before padding changes byteCount. The byte 128 and zero bytes
	/// then complete the current word, and the length fills words 14 and 15 of the final block. For
	/// 3 input bytes: the length is 24 bits, the marker is the fourth byte, and the length lands in
	/// the same block.
	/// </summary>
	public void PadAndProcess()
	{
		long num = this.byteCount << 3;
		this.UpdateByte(128);
		while (this.bufferOffset != 0)
		{
			this.UpdateByte(0);
		}
		this.WriteLength(num);
		this.ProcessBlock();
	}

	public int GetBlockSize()
	{
		return 64;
	}

	private void CopyState(Sha1Hasher other)
	{
		this.buffer = new byte[other.buffer.Length];
		Buffer.BlockCopy(other.buffer, 0, this.buffer, 0, other.buffer.Length);
		this.bufferOffset = other.bufferOffset;
		this.byteCount = other.byteCount;
		this.h1 = other.h1;
		this.h2 = other.h2;
		this.h3 = other.h3;
		this.h4 = other.h4;
		this.h5 = other.h5;
		Array.Copy(other.words, 0, this.words, 0, other.words.Length);
		this.wordOffset = other.wordOffset;
	}

	public int GetDigestLength()
	{
		return 20;
	}

	public void AddWord(byte[] input, int offset)
	{
		this.words[this.wordOffset] = Sha1Hasher.ReadUInt32(input, offset);
		if (++this.wordOffset == 16)
		{
			this.ProcessBlock();
		}
	}

	/// <summary>
	/// If words 14 and 15 are already taken, the current block is processed first with its
	/// remaining slots zero, and the length goes into a fresh, cleared block.
	/// </summary>
	public void WriteLength(long bitLength)
	{
		if (this.wordOffset > 14)
		{
			this.ProcessBlock();
		}
		this.words[14] = (uint)((ulong)bitLength >> 32);
		this.words[15] = (uint)bitLength;
	}

	/// <summary>
	/// The output needs 20 bytes from offset. The state is reset afterwards, so the same instance
	/// starts a new hash.
	/// </summary>
	public int ComputeHashInto(byte[] output, int offset)
	{
		this.PadAndProcess();
		Sha1Hasher.WriteUInt32(this.h1, output, offset);
		Sha1Hasher.WriteUInt32(this.h2, output, offset + 4);
		Sha1Hasher.WriteUInt32(this.h3, output, offset + 8);
		Sha1Hasher.WriteUInt32(this.h4, output, offset + 12);
		Sha1Hasher.WriteUInt32(this.h5, output, offset + 16);
		this.Reset();
		return 20;
	}

	/// <summary>
	/// Loads the SHA-1 starting values into h1 to h5 and clears all counters and buffers.
	/// </summary>
	public void Reset()
	{
		this.byteCount = 0L;
		this.bufferOffset = 0;
		Array.Clear(this.buffer, 0, this.buffer.Length);
		this.h1 = 1732584193u;
		this.h2 = 4023233417u;
		this.h3 = 2562383102u;
		this.h4 = 271733878u;
		this.h5 = 3285377520u;
		this.wordOffset = 0;
		Array.Clear(this.words, 0, this.words.Length);
	}

	private static uint Choose(uint x, uint y, uint z)
	{
		return (x & y) | (~x & z);
	}

	private static uint Parity(uint x, uint y, uint z)
	{
		return x ^ y ^ z;
	}

	private static uint Majority(uint x, uint y, uint z)
	{
		return (x & y) | (x & z) | (y & z);
	}

	/// <summary>
	/// Expands the 16 input words to 80 by XOR and a one-bit left rotation. It then runs four
	/// stages of 20 steps, each loop pass unrolling five steps. The five working variables swap
	/// roles from step to step instead of being shifted. Stage functions are Choose, Parity,
	/// Majority and Parity, each with its own added constant.
	/// </summary>
	private void ProcessBlock()
	{
		// Additions wrap modulo 2^32, which the digest arithmetic depends on.
		unchecked
		{
			for (int i = 16; i < 80; i++)
			{
				uint num = this.words[i - 3] ^ this.words[i - 8] ^ this.words[i - 14] ^ this.words[i - 16];
				this.words[i] = (num << 1 | num >> 31);
			}
			uint num2 = this.h1;
			uint num3 = this.h2;
			uint num4 = this.h3;
			uint num5 = this.h4;
			uint num6 = this.h5;
			int num7 = 0;
			for (int j = 0; j < 4; j++)
			{
				num6 += ((num2 << 5 | num2 >> 27) + Sha1Hasher.Choose(num3, num4, num5) + this.words[num7++] + 1518500249u);
				num3 = (num3 << 30 | num3 >> 2);
				num5 += ((num6 << 5 | num6 >> 27) + Sha1Hasher.Choose(num2, num3, num4) + this.words[num7++] + 1518500249u);
				num2 = (num2 << 30 | num2 >> 2);
				num4 += ((num5 << 5 | num5 >> 27) + Sha1Hasher.Choose(num6, num2, num3) + this.words[num7++] + 1518500249u);
				num6 = (num6 << 30 | num6 >> 2);
				num3 += ((num4 << 5 | num4 >> 27) + Sha1Hasher.Choose(num5, num6, num2) + this.words[num7++] + 1518500249u);
				num5 = (num5 << 30 | num5 >> 2);
				num2 += ((num3 << 5 | num3 >> 27) + Sha1Hasher.Choose(num4, num5, num6) + this.words[num7++] + 1518500249u);
				num4 = (num4 << 30 | num4 >> 2);
			}
			for (int k = 0; k < 4; k++)
			{
				num6 += ((num2 << 5 | num2 >> 27) + Sha1Hasher.Parity(num3, num4, num5) + this.words[num7++] + 1859775393u);
				num3 = (num3 << 30 | num3 >> 2);
				num5 += ((num6 << 5 | num6 >> 27) + Sha1Hasher.Parity(num2, num3, num4) + this.words[num7++] + 1859775393u);
				num2 = (num2 << 30 | num2 >> 2);
				num4 += ((num5 << 5 | num5 >> 27) + Sha1Hasher.Parity(num6, num2, num3) + this.words[num7++] + 1859775393u);
				num6 = (num6 << 30 | num6 >> 2);
				num3 += ((num4 << 5 | num4 >> 27) + Sha1Hasher.Parity(num5, num6, num2) + this.words[num7++] + 1859775393u);
				num5 = (num5 << 30 | num5 >> 2);
				num2 += ((num3 << 5 | num3 >> 27) + Sha1Hasher.Parity(num4, num5, num6) + this.words[num7++] + 1859775393u);
				num4 = (num4 << 30 | num4 >> 2);
			}
			for (int l = 0; l < 4; l++)
			{
				num6 += ((num2 << 5 | num2 >> 27) + Sha1Hasher.Majority(num3, num4, num5) + this.words[num7++] + 2400959708u);
				num3 = (num3 << 30 | num3 >> 2);
				num5 += ((num6 << 5 | num6 >> 27) + Sha1Hasher.Majority(num2, num3, num4) + this.words[num7++] + 2400959708u);
				num2 = (num2 << 30 | num2 >> 2);
				num4 += ((num5 << 5 | num5 >> 27) + Sha1Hasher.Majority(num6, num2, num3) + this.words[num7++] + 2400959708u);
				num6 = (num6 << 30 | num6 >> 2);
				num3 += ((num4 << 5 | num4 >> 27) + Sha1Hasher.Majority(num5, num6, num2) + this.words[num7++] + 2400959708u);
				num5 = (num5 << 30 | num5 >> 2);
				num2 += ((num3 << 5 | num3 >> 27) + Sha1Hasher.Majority(num4, num5, num6) + this.words[num7++] + 2400959708u);
				num4 = (num4 << 30 | num4 >> 2);
			}
			for (int m = 0; m < 4; m++)
			{
				num6 += ((num2 << 5 | num2 >> 27) + Sha1Hasher.Parity(num3, num4, num5) + this.words[num7++] + 3395469782u);
				num3 = (num3 << 30 | num3 >> 2);
				num5 += ((num6 << 5 | num6 >> 27) + Sha1Hasher.Parity(num2, num3, num4) + this.words[num7++] + 3395469782u);
				num2 = (num2 << 30 | num2 >> 2);
				num4 += ((num5 << 5 | num5 >> 27) + Sha1Hasher.Parity(num6, num2, num3) + this.words[num7++] + 3395469782u);
				num6 = (num6 << 30 | num6 >> 2);
				num3 += ((num4 << 5 | num4 >> 27) + Sha1Hasher.Parity(num5, num6, num2) + this.words[num7++] + 3395469782u);
				num5 = (num5 << 30 | num5 >> 2);
				num2 += ((num3 << 5 | num3 >> 27) + Sha1Hasher.Parity(num4, num5, num6) + this.words[num7++] + 3395469782u);
				num4 = (num4 << 30 | num4 >> 2);
			}
			this.h1 += num2;
			this.h2 += num3;
			this.h3 += num4;
			this.h4 += num5;
			this.h5 += num6;
			this.wordOffset = 0;
			// Zeroing words 0 to 15 lets padding and WriteLength rely on empty slots in the next
			// block.
			Array.Clear(this.words, 0, 16);
		}
	}

	/// <summary>
	/// Writes the most significant byte first, matching the big-endian order ReadUInt32 uses.
	/// </summary>
	private static void WriteUInt32(uint value, byte[] output, int offset)
	{
		output[offset] = (byte)(value >> 24);
		output[offset + 1] = (byte)(value >> 16);
		output[offset + 2] = (byte)(value >> 8);
		output[offset + 3] = (byte)value;
	}

	private static uint ReadUInt32(byte[] input, int offset)
	{
		return (uint)input[offset] << 24 | (uint)input[offset + 1] << 16 | (uint)input[offset + 2] << 8 | (uint)input[offset + 3];
	}

	/// <summary>
	/// Returns an independent copy, so hashing can go on separately in both.
	/// </summary>
	public Sha1Hasher Clone()
	{
		return new Sha1Hasher(this);
	}

	public void CopyFrom(Sha1Hasher other)
	{
		this.CopyState(other);
	}
}
