/*
 * Scores a board position for the side to move by packing several terms into one int by weight:
 * the fixed-disc difference and the corner-edge terms count in units of 1<<24, and mobility sits
 * in the 1<<16 and 1<<8 bands. Evaluate returns ±max_score_value when either side has no discs.
 * Otherwise it calls CountAccure before fixedDiscs is read, counts each side's playable squares
 * from spaceTable, and adds EvaluateAllCorner. Each empty corner is examined along both of its
 * edges, and each term takes its sign from whether the stones it looks at belong to the side to
 * move.
 */
namespace YukaCore {
	// 着手可能場所の数が相手より多いほうが高得点。
    internal class EvaluateNew : CheckAccureDiscs {

        #region Constructor

        public EvaluateNew() : base() {
        }

        #endregion

		public override string Name {
			get {
				return "本気のみほこん";
			}
		}

		public override string Comments {
        	get {
        		return "新しい評価関数";
        	}
		}


        /// <summary>
        /// 新しい gc を返す。
        /// </summary>
        public override EvaluateBase NewCopy() {

        	EvaluateNew c = new EvaluateNew();
        	c.CopyFrom(this);
        	return c;
        }

		/// <summary>
		/// 局面を評価する。<br/>
		/// 確定石差、角、着手可能場所の数で評価する。<br/>
		/// </summary>
		public override int Evaluate() {

			if (counts[turn] == 0) {
				return -max_score_value;
			}
			if (counts[Enemy] == 0) {
				return +max_score_value;
			}

			CountAccure();

			// 着手可能場所を数える
			int myMoves = 0;
			int enemyMoves = 0;
			byte enemy = Enemy;
			int score;
			{
				int spaceCount = counts[0];
				// Each empty square is tested for both sides, so a square playable by both counts
				// once for each.
				for (int n = 0; n < spaceCount; n++) {
					int pos = spaceTable[n];
					if (Feasible(pos)) {
						myMoves++;
					}
					if (Feasible(pos, enemy)) {
						enemyMoves++;
					}
				}
			}

			score =
				EvaluateAllCorner() +
				// 確定石差
				((fixedDiscs[turn] - fixedDiscs[Enemy]) << 24);

			// Only the side with more moves gets the mobility bonus, and the opponent's count sits
			// in the higher band. With 8 moves against 3 this adds (61<<16)+(8<<8); equal counts
			// add nothing.
			if (myMoves > enemyMoves) {
				score += ((64 - enemyMoves) << 16) + (myMoves << 8);
			}
			else if (myMoves < enemyMoves) {
				// This mirrors the case above: with 3 moves against 8 it subtracts
				// (61<<16)+(8<<8).
				score += ((-64 + myMoves) << 16) - (enemyMoves << 8);
			}

			return score;
		}

		private int EvaluateAllCorner() {

			// Each corner is given the two steps that EvaluateOpenCorner uses to walk its two
			// edges.
			return
				EvaluateACorner(10, 9, 1) +		// UL
				EvaluateACorner(73, -9, 1) +	// UR
				EvaluateACorner(17, 9, -1) +	// BL
				EvaluateACorner(80, -9, -1);	// BR
		}


        private int EvaluateACorner(int corner, int scanDir1, int scanDir2) {

        	// An occupied corner scores 0. An empty one is scored along each edge in turn, with
        	// the other step used to reach the square diagonal to the corner.
        	if (board[corner] == pEmpty) {
        		return EvaluateOpenCorner(corner, scanDir1, scanDir2) +
        			EvaluateOpenCorner(corner, scanDir2, scanDir1);
        	}

        	// 角が埋まっている場合
        	return 0;
        }

        /// <summary>
        /// Walks from an empty corner along one edge by the major step and counts the run of
        /// same-coloured stones beside the corner. That run is scored together with oo, the square
        /// reached by one further minor step.
        /// </summary>
        private int EvaluateOpenCorner(int corner, int scanDirectionMajor, int scanDirectionMinor) {

			int pointer = corner + scanDirectionMajor;
			byte o = board[pointer];
			byte oo = board[pointer + scanDirectionMinor];

			int count = 0;

			// 石数をカウントする
			if (o != pEmpty) {
				count = 1;
				pointer += scanDirectionMajor;
				while (board[pointer] == o) {
					count++;
					pointer += scanDirectionMajor;
				}

				// 壁まで続いている場合
				if (board[pointer] == pWall) {
					// A run that reaches the wall is treated as no run at all.
					count = 0;
				}
			}

			// 相手が手番で、
			// 他方の石が存在し、これから置く石と同じでない場合
			if (board[pointer] == GameContext.EnemyOf(o) && turn == GameContext.EnemyOf(o)) {
				// The square past the run holds the other colour, and that colour is to move, so
				// it can bracket the run by playing the corner; the whole run is scored as
				// count<<24.
				if (o != turn) {
					return count << 24;
				}

				return -count << 24;
			}

			int score1;

			// 角の隣（斜め）がどちらかに取られている場合
			if (oo != pEmpty) {

				int score2;

				if (oo != o) {

					// 左右から挟まれる場合の考慮
					if (count == 6 && board[pointer - scanDirectionMajor +
						scanDirectionMinor] == oo) {
						// A six-stone run is scored as only 3 long when the square one minor step
						// from its last stone holds oo's colour.
						count = 3;
					}

					// Whoever owns the diagonal square is charged the run length in 1<<24 units,
					// plus 0x800000, less 0x8000. For a run of 2 with oo owned by the mover, the
					// result is -(2<<24)-0x800000+0x8000.
					score2 = (-count << 24) - 0x800000 + 0x8000;

					if (oo != turn) {
						return -score2;
					}

					return score2;
				}

				// oo == o
				score2 = (-count << 24) - 0x800000 + 0x8000;

				if (oo != turn) {
					return -score2;
				}

				return score2;
			}

			// This is reached when the square beside the corner is empty or the run ended at the
			// wall.
			if (count == 0) {
				return 0;
			}

			// A six-stone run that is not ended by the wall is worth one 1<<24 unit to its owner.
			if (count == 6) {

				score1 = 1 << 24;

				if (o != turn) {
					return -score1;
				}

				return score1;
			}

			int step;
			step = 0;
			// step counts the empty squares past the run, and the square after them chooses the
			// table below.
			while (board[pointer] == pEmpty) {
				step++;
				pointer += scanDirectionMajor;
			}

			if (board[pointer] == pWall) {

				// The run is followed by empty squares up to the wall. Runs of 1 or 2 cost their
				// owner a unit and runs of 3 or 4 are neutral. A run of 5 depends on the squares
				// one minor step off the fifth and sixth edge squares and on Feasible checks for o
				// at the sixth.
				switch (count) {
				case 1:
				case 2:
					score1 = -1 << 24;
					break;
				case 3:
				case 4:
					score1 = 0x0;
					break;
				case 5:
				{
					byte edge = board[corner + scanDirectionMajor * 5 +
						scanDirectionMinor];
					byte edge1 = board[corner + scanDirectionMajor * 6 +
						scanDirectionMinor];

					if (edge1 != pEmpty) {
						if (edge1 != o &&
							Feasible(corner + scanDirectionMajor * 6, o, scanDirectionMinor - scanDirectionMajor)
							&& !this.Feasible(corner + scanDirectionMajor * 6, o, scanDirectionMinor)) {

							score1 = 1 << 24;
						}
						else {
							score1 = -1 << 24;
						}
					}
					else {

						if (edge == pEmpty) {
							score1 = 0x10000;
						}
						else if (edge == o) {
							score1 = -0xfe0000;
						}
						else if (this.Feasible(corner + scanDirectionMajor * 6, o,
							scanDirectionMinor - scanDirectionMajor)) {

							score1 = 1 << 24;
						}
						else {
							score1 = 0x10000;
						}
					}
					break;
				}
				default:
					score1 = 0;
					break;
				}
			}
			else if (board[pointer] == o) {

				// Empty squares are followed by another o stone. A gap of 1, 3 or 5 costs the
				// owner the run length and a gap of 2 adds 0x10000; any longer gap costs one unit.
				// For example, a run of 2 with a gap of 1 gives -(2<<24).
				switch (step) {
				case 1:
				case 3:
				case 5:
					score1 = -count << 24;
					break;
				case 2:
					score1 = 0x10000;
					break;
				default:
					score1 = -1 << 24;
					break;
				}
			}
			else {

				// With no gap the score is 0 and one empty square costs a unit. A longer gap costs
				// count+1 units, because the subtraction binds before the shift.
				switch (step) {
				case 0:
					score1 = 0x0;
					break;
				case 1:
					score1 = -1 << 24;
					break;
				default:
					score1 = -count - 1 << 24;
					break;
				}
			}

			if (o != turn) {
				return -score1;
			}

			return score1;
		}
    }
}
