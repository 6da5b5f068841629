/*
 * Plain data holder for a rule record tied to a pharmacy and its type. ruleValue holds the rule as
 * a string, while the parent, activity, status and audit fields are typed object.
 */
namespace Cash.Entity
{
    public class RuleInfo
    {
        public string id { get; set; }
        public object parentId { get; set; }
        public int pharmacyId { get; set; }
        public object epharmacyId { get; set; }
        public int pharmacyType { get; set; }
        public object status { get; set; }
        public string ruleValue { get; set; }
        public object activityId { get; set; }
        public object createUserId { get; set; }
        public object createDate { get; set; }
        public object updateUserId { get; set; }
        public object updateDate { get; set; }
    }
}
