/*
 * Uses the same corner scoring as EvaluateNovice, with identical values, but leaves out the
 * disc-difference term. A position is worth its fixed-disc difference in 1<<24 units plus the
 * corner terms, or ±max_score_value when a side has no discs.
 */
namespace YukaCore {
	/// <summary>
	/// 美和子
	/// </summary>
    public sealed class EvaluateNovice1 : CheckAccureDiscs {

	    public override string Name {
	    	get {
	    		return "美和子";
	    	}
	    }

		public override string Comments {
	    	get {
	    		return "初級＋";
	    	}
	    }

        public override EvaluateBase NewCopy() {

        	var c = new EvaluateNovice1();
        	c.CopyFrom(this);
        	return c;
        }

		public override int Evaluate() {

			if ( counts[turn] == 0 ) {
				return -max_score_value;
			}
			if ( counts[Enemy] == 0 ) {
				return +max_score_value;
			}

			CountAccure();

			return
				// 確定石差
				((fixedDiscs[turn] - fixedDiscs[Enemy]) << 24)
				+ 
				EvaluateAllCorner();
		}

		private int EvaluateACorner(int corner, int scanDirection1, int scanDirection2) {

			if (board[corner] == pEmpty) {
				return
					EvaluateOpenCorner(corner, scanDirection1, scanDirection2)
					+
					EvaluateOpenCorner(corner, scanDirection2, scanDirection1);
				}
			
			// 角が埋まっている場合
			return 0;
		}

		private int EvaluateAllCorner() {

			return
				EvaluateACorner(10, 9, 1) +		// UL
				EvaluateACorner(73, -9, 1) +	// UR
				EvaluateACorner(17, 9, -1) +	// BL
				EvaluateACorner(80, -9, -1);	// BR
		}

		private int EvaluateOpenCorner(int corner, int scanDirectionMajor,
			int scanDirectionMinor) {

			int pointer = corner + scanDirectionMajor;
			byte oo = board[pointer + scanDirectionMinor];

			// A stone on the diagonal square is charged 0x800000 to its owner before the edge run
			// is looked at.
			if (oo != pEmpty) {
				int score = -0x800000;
			
				if (oo != turn) {
					return -score;
				}

				return score;
			}
			
			byte o = board[pointer];
			int count = 0;

			if (o != pEmpty) {
				count = 1;
				pointer += scanDirectionMajor;
				while(board[pointer] == o) {
					count++;
					pointer += scanDirectionMajor;
				}
			
				// Runs that reach the wall, and an empty square beside the corner, score 0.
				if (board[pointer] == pWall) {
					return 0;
				}
			}

			if (count == 0) {
				return 0;
			}

			int score1;

			// Six stones give their owner +1<<23 and any shorter run costs -2<<23. For example, a
			// run of 3 owned by the opponent adds +(1<<24) for the mover.
			if (count == 6) {
				score1 = 1 << 23;
			}
			else {
				score1 = -2 << 23;
			}

			return score1 * ((o == turn) ? 1 : -1);
		}
    }
}
