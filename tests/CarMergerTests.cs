/*
 * Tests the Value number type, which holds a number as coreValue times ten to the power of
 * coreExponent, and the Exponent table. Raw sets those two fields directly and skips the
 * conversion's normalising, so operators can be tried on operands with different exponents.
 * AssertHolds checks both fields, comparing the core value to nine decimal places.
 */
using System;
using System.Globalization;
using Alrenix.CarMerger;
using Xunit;

public class ValueTests{
	static Value Raw(double coreValue, long coreExponent){
		return new Value{ coreValue = coreValue, coreExponent = coreExponent };
	}

	static void AssertHolds(Value v, double coreValue, long coreExponent){
		Assert.Equal(coreValue, v.coreValue, 9);
		Assert.Equal(coreExponent, v.coreExponent);
	}

	[Fact]
	public void FromDoubleNormalisesAndShowsSuffix(){
		// The invariant culture makes the expected strings use a comma to group digits and a dot
		// as the decimal point.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Value big = 2500000;
		AssertHolds(big, 2500, 3);
		Assert.Equal("2,500K", big.ValueString);
		Assert.Equal("2,500K", big.ValueStringDecimal);

		Value small = 12.5;
		AssertHolds(small, 12.5, 0);
		Assert.Equal("12.50", small.ValueStringDecimal);
	}

	[Fact]
	public void SafetyLoggedWhenNormalisingReachesHundredSteps(){
		// Converting 1e305 takes enough normalising steps to log the safety message, while 1e300
		// does not.
		Assert.DoesNotContain("Safety triggered!", Log.Capture(() => { Value v = 1e300; }));
		Assert.Contains("Safety triggered!", Log.Capture(() => { Value v = 1e305; }));
	}

	[Fact]
	public void OperatorsWorkAcrossExponentsAndLeaveOperandsAlone(){
		Value a = Raw(2, 6), b = Raw(500, 3);
		// 2×10^6 plus 500×10^3 is 2,500,000, held as 2500×10^3, and the difference 1,500,000 is
		// held as 1500×10^3.
		AssertHolds(a + b, 2500, 3);
		AssertHolds(a - b, 1500, 3);
		AssertHolds(Raw(2000, 0) * Raw(3, 3), 6000, 3);
		// 6000×10^3 divided by 2×10^3 gives 3000 at exponent 0.
		AssertHolds(Raw(6000, 3) / Raw(2, 3), 3000, 0);
		// The operators must leave both operands' fields as they were.
		AssertHolds(a, 2, 6);
		AssertHolds(b, 500, 3);
	}

	[Fact]
	public void DivideByZeroLeavesValueUnchanged(){
		Value v = 2500000;
		// Dividing by zero leaves the value's fields exactly as they were.
		v.DivideValue(0);
		AssertHolds(v, 2500, 3);
	}

	[Fact]
	public void SetValueRegeneratesExponentToThree(){
		Value v = 1;
		v.SetValue(Raw(5, 4));
		// 5×10^4 is rewritten as 50×10^3.
		AssertHolds(v, 50, 3);
	}

	[Fact]
	public void ComparesAcrossExponents(){
		// 5000 at exponent 0 is below 6×10^3, which is 6000, so comparisons must scale both
		// operands to the same exponent first.
		Value less = Raw(5000, 0), more = Raw(6, 3);
		Assert.True(less < more);
		Assert.False(less > more);
		Assert.True(more > less);
		Assert.True(less <= more);
		Assert.False(less >= more);
		Assert.True(less != more);
		Assert.False(less == more);

		Value x = 2500000, y = 2500000;
		Assert.True(x == y);
		Assert.True(x <= y && x >= y);
		Assert.False(x < y || x > y);
	}

	[Fact]
	public void ConvertsToFloatIntAndLong(){
		Value v = 2500500;
		Assert.Equal(2500500f, v.ToFloat());
		Assert.Equal(2500500L, v.ToLong());
		Assert.Equal(2500500, v.ToInt());
	}
}

public class ExponentTests{
	[Fact]
	public void GetExponentGivesRowInsideRangeAndThrowsOutside(){
		// Index 0 has an empty abbreviation, and indices below 0 or above 309 throw a plain
		// Exception.
		Assert.Equal(string.Empty, Exponent.GetExponent(0).abbr);
		Assert.Equal("Million", Exponent.GetExponent(7).name);
		Assert.Equal(309, Exponent.GetExponent(309).digits);
		Assert.Throws<Exception>(() => Exponent.GetExponent(-1));
		Assert.Throws<Exception>(() => Exponent.GetExponent(310));
	}
}
