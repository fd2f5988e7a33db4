namespace AutoMacro.UserCtrl
{
    /// <summary>An entry of a drop-down list bound by Id (value) and Name (text).</summary>
    public class DataItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
