namespace TreeMap
{
    /// <summary>
    /// Two states for switching the visualization of different levels of smell magnitudes
    /// </summary>
    public enum QueryType
    {
        /// <summary>
        /// RESET is sent when the pointer leaves a tile and SET when it enters.
        /// </summary>
        RESET = 0, 
        SET = 1, 
    }
}
