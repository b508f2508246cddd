namespace TreeMap
{
    /// <summary>
    /// Different concerns for TreeMap visualizations
    /// </summary>
    public enum SmellScope
    {
        /// <summary>
        /// Names match the THRESHOLD_ groups in Constants.
        /// </summary>
        DESIGN, IMPL, ALL, ARCH
    }
}
