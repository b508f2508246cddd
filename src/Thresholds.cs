namespace TreeMap
{
    /// <summary>
    /// Thresholds are determining the values for distinguishing different levels of smells
    /// </summary>
    public class Thresholds
    {
        /// <summary>
        /// getFillStroke expects Threshold1 to Threshold5 to rise in order; out-of-order values
        /// make some colours unreachable.
        /// </summary>
        public float Threshold1 { get; set ; }
        public float Threshold2 { get; set; }
        public float Threshold4 { get; set; }
        public float Threshold3 { get; set; }
        public float Threshold5 { get; set; }
    }
}
