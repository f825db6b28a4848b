/*
 * Checks TeldeLiaUtils.Parse on the colour forms it accepts and rejects, and
 * StringHelper.FormatNumberWithK rounding.
 */
using TeldeLia.Services;

namespace TeldeLia.Tests;

public class TeldeLiaUtilsTests
{
	[Fact]
	public void Parse_reads_the_stored_colour_forms_and_rejects_malformed_ones()
	{
		// A three-digit form doubles each digit, so 8 gives green 0x88, and alpha is opaque 0xFF.
		var shortForm = TeldeLiaUtils.Parse("#F80")!.Value;
		Assert.Equal((byte)0xFF, shortForm.A);
		Assert.Equal((byte)0x88, shortForm.G);
		// Eight digits read as alpha then red, green, blue: 80 is alpha, 30 is blue.
		var argb = TeldeLiaUtils.Parse("#80102030")!.Value;
		Assert.Equal((byte)0x80, argb.A);
		Assert.Equal((byte)0x30, argb.B);
		// Text without a leading # is not parsed and gives null.
		Assert.Null(TeldeLiaUtils.Parse("red"));
		// A # form of the wrong length throws instead of returning null.
		Assert.Throws<FormatException>(() => TeldeLiaUtils.Parse("#12345"));
	}

	[Fact]
	public void Counts_are_rounded_up_to_whole_thousands()
	{
		Assert.Equal("0K", StringHelper.FormatNumberWithK(0));
		Assert.Equal("1K", StringHelper.FormatNumberWithK(1000));
		// Any remainder rounds up: 1001 is just over 1000, so it shows as 2K.
		Assert.Equal("2K", StringHelper.FormatNumberWithK(1001));
	}
}
