namespace net.beltero.bsl.data
{
    /// <summary>A few values passed on together.</summary>
    public class DataSet<T1, T2>
    {
        public T1 Item1 { get; }
        public T2 Item2 { get; }

        public DataSet(T1 item1, T2 item2)
        {
            Item1 = item1;
            Item2 = item2;
        }
    }

    public class DataSet<T1, T2, T3> : DataSet<T1, T2>
    {
        public T3 Item3 { get; }

        public DataSet(T1 item1, T2 item2, T3 item3) : base(item1, item2)
        {
            Item3 = item3;
        }
    }
}
