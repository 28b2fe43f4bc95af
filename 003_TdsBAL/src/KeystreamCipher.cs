/// <summary>
/// Transforms data in place and returns that same array, XORing each byte with key[1], the previous
/// input byte plus 3, and one byte of an LCG stream seeded from key and length.
/// </summary>
static class KeystreamCipher
{
	public static byte[] ApplyKeystream(byte[] key, byte[] data)
	{
		byte b = key[1];
		int length = data.Length;
		byte len = (byte)(length + 11 ^ b + 7);
		uint rnd = (uint)((key[0] + (key[2] << 8)) + (len << 3));
		ushort rnd2 = 0;
		for (int i = 0; i < length; ++i)
		{
			if ((i & 1) == 0)
			{
				rnd = rnd * 214013 + 2531011;
				rnd2 = (ushort)(rnd >> 16);
			}
			byte b2 = (byte)rnd2;
			rnd2 = (ushort)(rnd2 >> 8);
			byte tmp = data[i];
			data[i] = (byte)(tmp ^ b ^ (len + 3) ^ b2);
			len = tmp;
		}
		return data;
	}
}
