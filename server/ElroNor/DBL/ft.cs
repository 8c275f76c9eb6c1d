namespace ElroNor.DBL
{
    /// <summary>
    /// A pair of two values.
    /// </summary>
    public class ft<T1, T2>
    {
        public T1 h1 { get; set; }
        public T2 h2 { get; set; }
    }
}
