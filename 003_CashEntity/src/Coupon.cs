/*
 * Plain data holder for a coupon record, with lowercase property names and no serializer
 * attributes. The start date, parent and audit fields are typed object, so any value can be stored
 * there. faceValue and totalAmout are decimal, while surplusAmount is int.
 */
namespace Cash.Entity
{
    public class Coupon
    {
        public string id { get; set; }
        public string couponType { get; set; }
        public object parentId { get; set; }
        public string activityId { get; set; }
        public int pharmacyId { get; set; }
        public string name { get; set; }
        public decimal faceValue { get; set; }
        public string expression { get; set; }
        public decimal totalAmout { get; set; }
        public int surplusAmount { get; set; }
        public object startDate { get; set; }
        public string endDate { get; set; }
        public string createUserId { get; set; }
        public object createDate { get; set; }
        public string updateUserId { get; set; }
        public object updateDate { get; set; }
    }
}
