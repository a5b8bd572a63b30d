/*
 * Pairs a display label with an integer; ToString returns the label, so anything rendering the
 * object as text shows the label while callers read the number.
 */
namespace LorvoRo
{
    class FreqBandwidth
    {
        private string display;
        private int value;

        public int getValue()
        {
            return value;
        }

        public int getFrequencyValue()
        {
            return value;
        }

        public FreqBandwidth(string d, int v)
        {
            this.display = d;
            this.value =v;

        }
        public override string ToString()
        {
            return display;
        }

    }
}
