/* ブラウザ時代に最初に作成した評価関数 */
namespace YukaCore
{
	/// <summary>
	/// Uses the same corner scoring as EvaluateMiddle, but its depth-0 score uses the difference in
	/// legal moves in place of disc counts, and it keeps the base Comments text.
	/// </summary>
	sealed class EvaluateMiddle1 : CheckAccureDiscs
	{
		#region IEvaluater メンバ

		public override string Name {
			get {
				return "ちえみ";
			}
		}

		public override EvaluateBase NewCopy() {
			EvaluateMiddle1 evf = new EvaluateMiddle1();
			evf.CopyFrom(this);
			return evf;
		}

		private int EvaluateAllCorner() {
			return EvaluateACorner(10, 9, 1) + EvaluateACorner(73, -9, 1) + EvaluateACorner(17, 9, -1) + EvaluateACorner(80, -9, -1);
		}

		private int EvaluateACorner(int corner, int scanDirection1, int scanDirection2) {
			if(board[corner] == pEmpty) {
				return EvaluateOpenCorner(corner, scanDirection1, scanDirection2) + EvaluateOpenCorner(corner, scanDirection2, scanDirection1);
			} else {
				return 0;
			}
		}

		private int EvaluateOpenCorner(int corner, int scanDirectionMajor, int scanDirectionMinor) {
			int runLength;
			int pointer;
			byte cornerNear;
			byte color;

			// Both orientations reach the same X square, so an occupied X contributes 0x800000
			// twice.
			cornerNear = board[corner + scanDirectionMajor + scanDirectionMinor];
			if(cornerNear != pEmpty) {
				int result2;
				result2 = -0x0800000;
				if(cornerNear != turn) {
					return -result2;
				} else {
					return result2;
				}
			}
			color = board[corner + scanDirectionMajor];
			runLength = 0;
			if(color != pEmpty) {
				runLength = 1;
				for(pointer = corner + scanDirectionMajor * 2; board[pointer] == color; pointer += scanDirectionMajor) {
					++runLength;
				}
				if(board[pointer] == pWall) {
					return 0;
				}
			}
			if(runLength == 0) {
				return 0;
			}
			// Example: a run of 3 in the opponent's colour gives -2, negated to +2, then << 23 =
			// 16777216.
			int result;
			if(runLength == 6) {
				result = +1;
			} else {
				result = -2;
			}
			if(color != turn) {
				result = -result;
			}
			return result << 23;
		}


		public override int Evaluate() {
			// A side with no discs left returns the extreme score before anything else is
			// computed.
			if(counts[turn] == 0) {
				return -max_score_value;
			}
			if(counts[Enemy] == 0) {
				return max_score_value;
			}
			CountAccure();
			int turn_pos_sco;
			int enemy_pos_sco;
			turn_pos_sco = 0;
			enemy_pos_sco = 0;
			byte enemy_turn = Enemy;
			int pCount = counts[0];
			for(int i = 0; i < pCount; i++) {
				int place = spaceTable[i];
				// 相手空間を歪める着手を採用
				if(Feasible(place)) {
					turn_pos_sco++;
				}
				// 相手空間を歪められる着手を未採用
				if(Feasible(place, enemy_turn)) {
					enemy_pos_sco++;
				}
			}
			int eval = EvaluateAllCorner();
			eval += ((fixedDiscs[turn] - fixedDiscs[Enemy]) << 24);

			// Subtraction binds more tightly than the shift, so this is (own - opposing moves) <<
			// 16; for example, 8 moves against 5 add 196608.
			eval += (turn_pos_sco - enemy_pos_sco << 16);
			return eval;
		}
		#endregion
	}
}
