using System;
using HelperLib;
using HelperLib.Conversion;
using HelperLib.Extensions;
using Xunit;

namespace EasyTDS.Tests
{
    public class ConversionTests
    {
        // BasePage's country combos (CountryList.GetCountryList): every listed country keeps its own slot.
        [Fact]
        public void CountryListKeepsEveryEntry()
        {
            var countries = new HelperLib.Utils.CountryList().GetCountryList();
            Assert.DoesNotContain(null, countries);
            Assert.Contains("#898151994", countries);
            Assert.Contains("#898152422", countries);
        }

        [Fact]
        public void CValueConverterAndExtensionsAgree()
        {
            object[] inputs = { null, DBNull.Value, "", " 42 ", "12.9", "abc", 7, true, "yes" };
            foreach (object o in inputs)
            {
                Assert.Equal(C.Int(o), ValueConverter.Int(o));
                Assert.Equal(C.Int(o), o.C2Int());
                Assert.Equal(C.Int(o), ShortExtensions.Int(o));
                Assert.Equal(C.Str(o), ValueConverter.Str(o));
                Assert.Equal(C.Str(o), o.C2Str());
                Assert.Equal(C.Bool(o), ValueConverter.Bool(o));
                Assert.Equal(C.Bool(o), ShortExtensions.Bool(o));
                Assert.Equal(C.Dbl(o), o.C2Dbl());
                Assert.Equal(C.IsBlank(o), o.C2IsBlank());
            }
            Assert.Equal(42, C.Int(" 42 "));
            Assert.Equal(0, C.Int(null));
            Assert.True(C.Bool("yes"));
            Assert.Equal(new DateTime(2023, 4, 5), C.Date("05-04-2023"));
            Assert.Equal(C.Date("05-04-2023"), ValueConverter.Date("05/04/2023"));
            Assert.Equal("2023-04-05", "05-Apr-2023".FormatDate());
            Assert.Equal(ValueConverter.NullInt, C.NullInt);
        }
    }
}
