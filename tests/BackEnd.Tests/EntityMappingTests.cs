using System.Data.Linq;
using System.Data.Linq.Mapping;
using Xunit;

namespace BackEnd.Tests
{
    public class EntityMappingTests
    {
        // The web site's LINQ to SQL entities carry their table and key columns in attributes.
        [Fact]
        public void EntityMapsToItsTableWithItsKey()
        {
            MetaType type = new AttributeMappingSource().GetModel(typeof(DataContext)).GetMetaType(typeof(EVTAVIA.PosSaleBillIndexAll));
            Assert.Equal("dbo.PosSaleBillIndexAll", type.Table.TableName);
            Assert.Contains(type.DataMembers, m => m.MappedName == "BillCode");
        }
    }
}
