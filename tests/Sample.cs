using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GrayWolf.Tests
{
    /// <summary>
    /// Test data: the tests read this assembly with Cecil and work on these members.
    /// </summary>
    public class Sample
    {
        public int count;
        private int secret;

        public event EventHandler Changed;

        public string Name { get; set; }

        public int Add(int a, int b)
        {
            return a + b;
        }

        private void Hide()
        {
        }

        public static string Greet()
        {
            return "hello sample";
        }

        public static int Answer()
        {
            return 42;
        }

        public static int Pick(int i)
        {
            switch (i)
            {
                case 0: return 10;
                case 1: return 20;
                case 2: return 30;
                case 3: return 40;
                default: return 0;
            }
        }

        public static void Target(int a)
        {
        }

        public static void Target(int a, string b)
        {
        }

        public static void CallsTarget()
        {
            Target(1);
        }

        public static void Var(__arglist)
        {
        }

        private class Hidden
        {
        }

        public abstract class Shape
        {
            public abstract string Label();
        }

        public interface INamed
        {
            string Named();
        }
    }

    internal class InternalSample
    {
    }
}
