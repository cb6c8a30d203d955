/*
 * Checks how FieldsProperties turns the public instance getters of an object's type into named
 * fields with data types. It also checks that a second object of the same type gets the very same
 * list.
 */
using System.Linq;
using MidaNo;
using Xunit;

namespace Exporter.Tests
{
    public class FieldsTests
    {
        public enum Shade { Light, Dark }

        /// <summary>
        /// One property for each mapped kind of value: bool, int, double, string, enum and object.
        /// It also has a non-enum struct, an indexer, a static, a setter-only, an internal getter,
        /// IsReadOnly and Pinned, all of which must be skipped.
        /// </summary>
        public class Sample
        {
            public bool Flag { get { return true; } }
            public int Count { get { return 1; } }
            public double Length { get { return 2.5; } }
            public string Label { get { return "x"; } }
            public Shade Tone { get { return Shade.Dark; } }
            public System.DateTime When { get { return default(System.DateTime); } }
            public object Owner { get { return null; } }
            public bool IsReadOnly { get { return false; } }
            public bool Pinned { get { return false; } }
            public int this[int i] { get { return i; } }
            public static int Shared { get { return 0; } }
            public int WriteOnly { set { } }
            internal int Hidden { get { return 0; } }
        }

        [Fact]
        public void GetFields_maps_public_instance_getters_to_data_types_once_per_type()
        {
            var fields = new FieldsProperties();
            var list = fields.GetFields(new Sample());
            var map = list.ToDictionary(f => f.m_name, f => f.m_type);
            Assert.Equal(LtNwcDataType__tag.LI_NWC_DATA_BOOL, map["Flag"]);
            Assert.Equal(LtNwcDataType__tag.LI_NWC_DATA_INT32, map["Count"]);
            Assert.Equal(LtNwcDataType__tag.LI_NWC_DATA_DOUBLE, map["Length"]);
            Assert.Equal(LtNwcDataType__tag.LI_NWC_DATA_WSTRING, map["Label"]);
            Assert.Equal(LtNwcDataType__tag.LI_NWC_DATA_ENUM, map["Tone"]);
            // A reference type other than string is kept, but with no data type.
            Assert.Equal(LtNwcDataType__tag.LI_NWC_DATA_NONE, map["Owner"]);
            // A struct that is not an enum is left out; so are indexers, statics, setters-only,
            // non-public getters, IsReadOnly and Pinned.
            Assert.Equal(new[] { "Count", "Flag", "Label", "Length", "Owner", "Tone" }, map.Keys.OrderBy(k => k));
            // The same list instance for a new object of the same type shows the result is built
            // once per type.
            Assert.Same(list, fields.GetFields(new Sample()));
        }
    }
}
