/*
 * Checks three low-level helpers of Module1 directly on raw memory, with no window or simulated
 * module involved. One helper codes and decodes a byte buffer in place. Another sets and reads the
 * text and code slots of a message center. The third packs the fields of a signature into one word
 * and unpacks them back.
 */
using Xunit;

namespace SYTATOR.Tests
{
	public unsafe class FoundationTests
	{
		[Fact]
		public void EpromCodingMapsEachRangeAndDecodesBack()
		{
			// The two arrays are paired by position: coded[i] is what EncodeBuffer must make of
			// plain[i], and DecodeBuffer must then give back the first array.
			byte[] plain = { 255, 250, 245, 244, 65, 32, 31, 10, 0 };
			byte[] coded = { 0, 251, 246, 213, 34, 1, 245, 224, 214 };
			// The array is pinned so the helpers can work through a raw pointer; both work in
			// place.
			fixed (byte* p = plain)
			{
				byte[] original = (byte[])plain.Clone();
				// The length is passed as a byte, so one call covers at most 255 bytes.
				Module1.EncodeBuffer(null, p, (byte)plain.Length);
				Assert.Equal(coded, plain);
				Module1.DecodeBuffer(null, p, (byte)plain.Length);
				Assert.Equal(original, plain);
			}
		}

		[Fact]
		public void MessageCenterSlotKeepsItsTextBesideItsNeighbours()
		{
			// The 44 bytes are allocated first and only then initialised, so every slot starts out
			// empty.
			var center = (TALRELIO.Message_Center*)Module1.@new(44);
			Module1.InitMessageCenter(center);
			Module1.SetHeaderText(center, Module1.NewString("head"));
			Module1.SetMessageText(center, Module1.NewString("one"));
			// Appending joins the new text onto the old one, so the slot reads "one two".
			Module1.AppendMessageText(center, Module1.NewString(" two"));
			Module1.SetFooterText(center, Module1.NewString("foot"));
			Module1.SetMessageCode(center, 7);
			Assert.Equal("head", new string(Module1.GetHeaderText(center)));
			Assert.Equal("one two", new string(Module1.GetMessageText(center)));
			Assert.Equal("foot", new string(Module1.GetFooterText(center)));
			Assert.Equal("", new string(Module1.GetDetailText(center)));
			Assert.Equal(7u, Module1.GetMessageCode(center));
			// Each slot is 4 bytes and names a block below 2 GB.
			Assert.True((ulong)Module1.GetMessageText(center) < 0x80000000ul);
			// The slot at byte offset 8 holds the message text's address as a plain 32-bit value.
			Assert.Equal((uint)Module1.GetMessageText(center), *(uint*)((byte*)center + 8));
			Module1.ClearMessageCenter(center);
			Assert.Equal(0, *(int*)((byte*)center + 8));
		}

		[Fact]
		public void SignaturePacksAndUnpacksItsFields()
		{
			// Fields are written straight to their byte offsets: a short at 14, bytes at 16 to 20,
			// and flag bytes at 0, 3, 4, 9 and 12.
			var sig = (TALRELIO.SIGNATURE*)Module1.@new(80);
			byte* raw = (byte*)sig;
			*(short*)(raw + 14) = 1000;
			raw[16] = 0x5A; raw[17] = 0x41; raw[18] = 1; raw[19] = 2;
			raw[0] = 1; raw[3] = 1; raw[4] = 1; raw[20] = 45; raw[9] = 1; raw[12] = 1;
			Module1.PackSignature(sig);
			// The packed word at offset 36 puts the short above bit 19, byte 16 above bit 11 and
			// byte 17 above bit 3; the flags fill the low bits.
			Assert.Equal((1000 << 19) | (0x5A << 11) | (0x41 << 3) | 4 | 2, *(int*)(raw + 36));
			// Only bytes 0 to 35 are cleared, so UnpackSignature has only what is stored from
			// offset 36 onward to rebuild them from.
			for (int i = 0; i < 36; i++)
				raw[i] = 0;
			Module1.UnpackSignature(sig);
			Assert.Equal(1000, *(short*)(raw + 14));
			Assert.Equal(new byte[] { 0x5A, 0x41, 1, 2, 45 }, new[] { raw[16], raw[17], raw[18], raw[19], raw[20] });
			// Bit 0 of the flag word sets both of its copies, bytes 0 and 5.
			Assert.Equal(new byte[] { 1, 0, 0, 1, 1, 1, 0, 0, 0, 1, 0, 0, 1 }, Bytes(raw, 13));
		}

		/// <summary>
		/// Copies n bytes from raw memory into a new managed array so that xUnit can compare them.
		/// </summary>
		static byte[] Bytes(byte* p, int n)
		{
			var a = new byte[n];
			for (int i = 0; i < n; i++)
				a[i] = p[i];
			return a;
		}
	}
}
