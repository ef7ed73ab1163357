namespace Model.Master
{
    /// <summary>One thing a drop group can give (what a quest may drop): its kind and its id.</summary>
    public class ParsedDropDischargeGroup
    {
        public long Type { get; set; }
        public long ObjectId { get; set; }
    }
}
