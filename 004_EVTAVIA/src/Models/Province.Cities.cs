namespace EVTAVIA.Models
{
    /// <summary>A province of Config/Area.xml.</summary>
    public partial class Province
    {
        public string ProvinceId { get; set; }
        public string ProvinceName { get; set; }
    }

    /// <summary>A city of a province of Config/Area.xml.</summary>
    public partial class City
    {
        public string CityId { get; set; }
        public string CityName { get; set; }
        public string ProvinceId { get; set; }
    }
}
