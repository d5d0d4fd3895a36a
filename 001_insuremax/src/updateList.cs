namespace insuremax
{
    /// <summary>
    /// Whether the entry with this insuremax_id is marked for update.
    /// </summary>
    public class updateList
    {
        public int insuremax_id { get; set; }
        public bool update { get; set; }
    }
}
