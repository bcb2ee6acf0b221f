/*
 * Scores a position for the side to move as the disc difference in the 1<<16 band, plus the
 * fixed-disc difference in 1<<24 units after CountAccure, plus corner terms. A side with no discs
 * gives ±max_score_value. Each empty corner is scored along both edges. A stone on the diagonal
 * square costs its owner 0x800000. Otherwise, a run beside the corner that does not reach the wall
 * is worth +1<<23 to its owner at six stones and -2<<23 at any other length.
 */
namespace YukaCore {
	/// <summary>
	/// 取る石数は常に最大化する。
	/// </summary>
    public sealed class EvaluateNovice : CheckAccureDiscs {

	    public override string Name {
	    	get {
	    		return "聖子";
	    	}
	    }

		public override string Comments {
	    	get {
	    		return "初級: なるべく多くなるように打ちますが、X（星）打ち、C打ちは嫌います。";
	    	}
	    }

        public override EvaluateBase NewCopy() {

        	var c = new EvaluateNovice();
        	c.CopyFrom(this);
        	return c;
        }

		/// <summary>
		/// 局面を評価する。
		/// </summary>
		public override int Evaluate() {

			if ( counts[turn] == 0 ) {
				return -max_score_value;
			}
			if ( counts[Enemy] == 0 ) {
				return +max_score_value;
			}

			CountAccure();

			return
				((counts[turn] - counts[Enemy]) << 16) +
				((fixedDiscs[turn] - fixedDiscs[Enemy]) << 24)
				+ 
				EvaluateAllCorner();
		}

		private int EvaluateACorner(int corner, int scanDirection1, int scanDirection2) {

        	if (board[corner] == pEmpty) {
        		return EvaluateOpenCorner(corner, scanDirection1, scanDirection2) +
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

			// oo が石の場合にすぐに判定してしまう方が効果的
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
				while (board[pointer] == o) {
					count++;
					pointer += scanDirectionMajor;
				}

				if (board[pointer] == pWall) {
					return 0;
				}
			}

			if (count == 0) {
				return 0;
			}

			int score1;

			if (count == 6) {
				score1 = 1;
			}
			else {
				score1 = -2;
			}

			// The sign follows the run's colour, so a two-stone run of the mover's stones gives
			// -2<<23, which is -(1<<24).
			return ((o == turn) ? score1 : -score1) << 23;
		}
    }
}
