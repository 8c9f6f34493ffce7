/*
 * Maps step numbers to colour numbers for a light with a given number of steps, and its lookups
 * never throw.
 */
using System.Collections.Generic;

namespace LADataEditor.Data
{
    public class StepColorTable
    {
        protected int stepCount;
        protected Dictionary<int, int> colorNoTable;

        public StepColorTable(int stepCount)
        {
            this.stepCount = stepCount;
            if ( ConstantIndex.MaxStepCount < this.stepCount) this.stepCount = ConstantIndex.MaxStepCount;

            colorNoTable = new Dictionary<int, int>();
            // Keys run from the count, capped at five, down to 1, each starting at 0; a count of zero
            // or less leaves the table empty.
            for (int ii = this.stepCount; 0 < ii; ii--)
            {
                colorNoTable.Add( ii, 0 );
            }
        }

        public int StepCount { get { return this.stepCount; } }

        /// <summary>
        /// Unknown step numbers read as 0, and writes to them are ignored.
        /// </summary>
        public int this[int stepNo]
        {
            get
            {
                if (!colorNoTable.ContainsKey(stepNo))
                {
                    return 0;
                }
                return colorNoTable[stepNo];
            }
            set
            {
                if (!colorNoTable.ContainsKey(stepNo))
                {
                    return;
                }
                colorNoTable[stepNo] = value;
            }
        }
    }
}
