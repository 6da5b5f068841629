/*
 * Plain data holder for a member profile with lowercase property names. Only id, cardCode,
 * nickname, phone and address are strings, and sex is a nullable int. Every other field is typed
 * object and accepts any value.
 */
namespace Cash.Entity
{
    public class EvipInfo
    {
        public string id { get; set; }

        public string cardCode { get; set; }

        public object headPicUrl { get; set; }

        public string nickname { get; set; }

        public int? sex { get; set; }

        public object age { get; set; }

        public string phone { get; set; }

        public object openId { get; set; }

        public object status { get; set; }

        public object createUserId { get; set; }

        public object createDate { get; set; }

        public object updateUserId { get; set; }

        public object updateDate { get; set; }

        public object provinceId { get; set; }

        public object cityId { get; set; }

        public object districtId { get; set; }

        public string address { get; set; }

        public object evipAddressId { get; set; }
    }
}
