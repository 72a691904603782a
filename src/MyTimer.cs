/*
 * Holds a name set at construction and a public double.
 */
namespace TBM2010
{
    public class MyTimer
    {
        public string name;
        public double even;

        public MyTimer(string n)
        {
            name = n;
        }
    }
}
