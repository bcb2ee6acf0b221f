/*
 * Holds the leaves tally and the ForceBreak flag, and Init zeroes both.
 */
namespace YukaCore {
	//
	// LeafCounter
	//
    public class LeafCounter {

        public int leaves;

        public bool ForceBreak;

        // Constructor
        public LeafCounter() {
        }

		public void Init() {

			leaves = 0;
			ForceBreak = false;
		}
    }
}
