/*
 * Checks native helper routines: capability flags mapped to native bits, double comparison and the
 * quiet NaN, growth of a three-word buffer block, element byte sizes with overflow, and character
 * lowering, comparison and marshalling. Alloc also supplies zeroed unmanaged memory to the other
 * test classes.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;
using Capabilities = NikonMetrology.LR.API.HardwareCapabilities;

public unsafe class CoreHelperTests
{
	/// <summary>
	/// Zero-fills by hand because AllocHGlobal leaves the contents undefined; callers rely on bytes
	/// and links they never write being zero.
	/// </summary>
	internal static byte* Alloc(int size)
	{
		byte* block = (byte*)Marshal.AllocHGlobal(size);
		for (int i = 0; i < size; i++)
		{
			block[i] = 0;
		}
		return block;
	}

	[Fact]
	public void CapabilitiesMapToTheOrOfTheirNativeBits()
	{
		Assert.Equal(0x401, (int)Module1.ToNativeHardwareCapabilities(Capabilities.Laser | Capabilities.Video));
		Assert.Equal(0xA8, (int)Module1.ToNativeHardwareCapabilities(Capabilities.Joystick | Capabilities.Probe | Capabilities.LinearScales));
		Assert.Equal(0x1B10, (int)Module1.ToNativeHardwareCapabilities(Capabilities.AlCScales | Capabilities.RotCScales | Capabilities.Terminal | Capabilities.LREnhanced | Capabilities.LRSupportsVideo));
		Assert.Equal(0, (int)Module1.ToNativeHardwareCapabilities(0));
	}

	[Fact]
	public void DoublesCompareWithinAnAbsoluteToleranceAndNaNNeverEquals()
	{
		// The absolute tolerance lies between the gaps shown here: a gap of 5e-9 counts as equal
		// and 2e-8 does not.
		Assert.True(Module1.AreDoublesEqual(1.0, 1.000000005));
		Assert.True(Module1.AreDoublesEqual(1e-9, 0.0));
		Assert.False(Module1.AreDoublesEqual(1.0, 1.00000002));
		Assert.False(Module1.AreDoublesEqual(-1.0, 1.0));
		Assert.False(Module1.AreDoublesEqual(Module1.QuietNaN(), Module1.QuietNaN()));
		Assert.Equal(0x7FF8000000000000L, BitConverter.DoubleToInt64Bits(Module1.QuietNaN()));
	}

	private static ulong Grow(bool scans, ulong capacity, ulong request)
	{
		// The first two words are equal and the third lies capacity elements beyond them, at 64
		// bytes per element for the scans variant and 8 otherwise, so the capacity is encoded as a
		// byte distance.
		long* block = stackalloc long[3];
		block[0] = 4096L;
		block[1] = 4096L;
		block[2] = 4096L + (long)(capacity * (scans ? 64uL : 8uL));
		return scans ? Module1.CalculateGrowthH((std.NativeBlock24H*)block, request) : Module1.CalculateGrowthL((std.NativeBlock24L*)block, request);
	}

	[Fact]
	public void GrowthTakesHalfMoreTheRequestAboveItOrTheMaximum()
	{
		foreach (bool scans in new[] { false, true })
		{
			ulong max = scans ? 288230376151711743uL : 2305843009213693951uL;
			// Capacity 10 grows by half to 15, which covers 12; 20 exceeds 15 and is taken as is;
			// capacity 0 grows to 0, so request 1 wins.
			Assert.Equal(15uL, Grow(scans, 10uL, 12uL));
			Assert.Equal(20uL, Grow(scans, 10uL, 20uL));
			Assert.Equal(1uL, Grow(scans, 0uL, 1uL));
			// Growing by half would pass max, so the result is clamped to max; on the next line,
			// two thirds of max grows by half and still fits.
			Assert.Equal(max, Grow(scans, max / 3uL * 2uL + 2uL, max / 3uL * 2uL + 3uL));
			Assert.Equal(max / 3uL * 2uL / 2uL * 3uL, Grow(scans, max / 3uL * 2uL, 1uL));
		}
	}

	[Fact]
	public void ElementByteSizeStopsAtTheLargestCountThatFits()
	{
		// Elements are 144 bytes each; 144 × 128102389400760775 = 18446744073709551600 is the
		// largest multiple of 144 a ulong holds, so one element more throws.
		Assert.Equal(432uL, Module1.GetElementByteSize(3uL));
		Assert.Equal(18446744073709551600uL, Module1.GetElementByteSize(128102389400760775uL));
		Assert.Throws<OverflowException>(() => Module1.GetElementByteSize(128102389400760776uL));
	}

	[Fact]
	public void CharactersLowerCompareAndMarshal()
	{
		char[] text = { 'A', 'z', '\u00C4', '[' };
		fixed (char* chars = text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				Module1.ToLowerChar(null, chars + i);
			}
			Assert.Equal("az\u00C4[", new string(text));
		}
		fixed (char* abc = "abc", abd = "abd")
		{
			Assert.True(Module1.CompareChars(abc, abd, 3uL) < 0);
			Assert.True(Module1.CompareChars(abd, abc, 3uL) > 0);
			// Only the first n characters count, so with n set to 2, "abc" and "abd" compare
			// equal.
			Assert.Equal(0, Module1.CompareChars(abc, abd, 2uL));
			Assert.Equal("abc", Module1.MarshalString(default, abc));
		}
		Assert.Null(Module1.MarshalString(default, null));
	}
}
